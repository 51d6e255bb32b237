using ISZL.Entities;

namespace RENNEDOR.Client
{
    /// <summary>
    /// An invoice register (SCHET): its number, dates, year, file and code, as the register list opens it.
    /// </summary>
    public class SchetForm : SchetReestrFormBase
    {
        public SchetForm()
        {
            Text = "Счет-реестр";
        }

        protected override void CustomInitControls()
        {
            AddText("Номер счета", SCHET.siaNSCHET);
            AddDate("Дата счета", SCHET.siaDSCHET);
            AddNumber("Год", SCHET.siaYEAR);
            AddDate("Дата", SCHET.siaDATA);
            AddDate("Дата получения", SCHET.siaReceivedDate);
            AddText("Версия", SCHET.siaVERSION);
            AddText("Код", SCHET.siaCODE);
            AddText("Тип диспансеризации", SCHET.siaDISP);
            AddText("Файл", SCHET.siaFILENAME);
        }
    }
}
