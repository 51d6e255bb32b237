using System.Collections.Generic;
using System.IO;
using PriteTra.Common;
using BinarySerializationExtensions;

namespace ISZL.Entities
{
	/// <summary>
	/// Описывает результат выгрузки файлов.
	/// </summary>
	public class QueueResult: IBinarySerializable
	{
		/// <summary>
		/// Результат
		/// </summary>
		public bool Success;
		/// <summary>
		/// Список файлов
		/// </summary>
		public Dictionary<string, SingleResult> Files = new Dictionary<string, SingleResult>();
		/// <summary>
		/// Производилась выгрузка оригинальных файлов
		/// </summary>
		public bool IsUnloadOriginal = false;

		/// <summary>
		/// Выгруженный объект
		/// </summary>
		public BaseObject obj;


		/// <summary>
		/// Запакованный результат
		/// </summary>
		public string ZipName;
		/// <summary>
		/// Нужно для флк пакетов. Путь от соответствующей папки маршрута к файлу из ZipName. Например {1\V01T34707.xml}. 
		/// </summary>
		public string PartOfPath;

		public QueueResult(){}

    public string TypeId => "QueueResult";

	  /// <summary>
	  /// Fields are read in exactly the order Pack writes them; changing one side without the other
	  /// corrupts the stream.
	  /// </summary>
	  public QueueResult(BinaryReader reader)
		{
			Success = reader.ReadBoolean();
			Files = (Dictionary<string, SingleResult>)reader.ReadObject();
			obj = (BaseObject)BinarySerializer.UnpackObject(reader);
			ZipName = (string)BinarySerializer.UnpackObject(reader);
			PartOfPath = (string)BinarySerializer.UnpackObject(reader);
			IsUnloadOriginal = reader.ReadBoolean();
		}

		/// <summary>
		/// Write order: Success, Files, obj, ZipName, PartOfPath, IsUnloadOriginal; must match the
		/// reading constructor.
		/// </summary>
		public virtual void Pack(BinaryWriter writer)
		{
			writer.Write(Success);
			writer.WriteObject(Files);
			BinarySerializer.PackObject(writer, obj);
			BinarySerializer.PackObject(writer, ZipName);
			BinarySerializer.PackObject(writer, PartOfPath);
			writer.Write(IsUnloadOriginal);
		}
	}
}
