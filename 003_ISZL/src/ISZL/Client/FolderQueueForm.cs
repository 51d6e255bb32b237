namespace ISZL.Client
{
	using PriteTra.UI.Common;

	/// <summary>
	/// Форма объекта ISZL.FOLDER_QUEUE: настройка загрузки файлов из папки. Показывает атрибуты объекта, проверяет и сохраняет его.
	/// </summary>
	public class FolderQueueForm : AutoDataForm
	{
	}
}
