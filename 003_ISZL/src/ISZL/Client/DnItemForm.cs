namespace ISZL.Client
{
	using PriteTra.UI.Common;

	/// <summary>
	/// Форма объекта ISZL.DN_ITEM: запись диспансерного наблюдения. Показывает атрибуты объекта, проверяет и сохраняет его.
	/// </summary>
	public class DnItemForm : AutoDataForm
	{
		public DnItemForm()
		{
		}

		/// <param name="fromInsured">Форма открыта из карточки застрахованного (null - не указано)</param>
		public DnItemForm(bool? fromInsured)
		{
			FromInsured = fromInsured;
		}

		/// <summary>
		/// Форма открыта из карточки застрахованного (null - не указано)
		/// </summary>
		public bool? FromInsured { get; }
	}
}
