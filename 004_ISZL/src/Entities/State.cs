namespace ISZL.Entities
{
	/// <summary>
	/// Состояние очереди интеграции (INTEGRATION_QUEUE.State): код и имя значения
	/// </summary>
	public enum State
	{
		/// <summary>
		/// Очередь отключена (начальное состояние)
		/// </summary>
		_0_Disabled = INTEGRATION_QUEUE._State._0,

		/// <summary>
		/// Очередь включена
		/// </summary>
		_1_Enabled = INTEGRATION_QUEUE._State._1
	}
}
