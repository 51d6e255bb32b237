namespace ISZL.Server
{
    public partial class Configuration
    {
        /// <summary>
        /// Время ожидания (в секундах) длительных команд БД: хранимых процедур, работающих над целыми
        /// списками (0 - без ограничения)
        /// </summary>
        public static int LongCommandTimeout
        {
            get { return longCommandTimeout; }
        }
    }
}
