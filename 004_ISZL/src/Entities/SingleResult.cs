using System;
using PriteTra.Common;
using System.IO;
using BinarySerializationExtensions;

namespace ISZL.Entities
{
	/// <summary>
	/// Описывает результат выгрузки одного файла.
	/// </summary>
	[Serializable]
	public class SingleResult: IBinarySerializable
	{
    public SingleResult(byte[] file, bool isFlk)
		{
			File = file;
			IsFlk = isFlk;
		}

		/// <summary>
		/// Файл
		/// </summary>
		public readonly byte[] File;
		/// <summary>
		/// Флаг, указывающий на то, что файл является человекочитаемым протоколом(или на второй файл)
		/// </summary>
		public readonly bool IsFlk;


    public string TypeId => "SingleResult";

	  /// <summary>
	  /// Reads File then IsFlk, matching the order in Pack; File may be null.
	  /// </summary>
	  public SingleResult(BinaryReader reader)
		{
			File = reader.ReadNullableByteArray();
			IsFlk = reader.ReadBoolean();
		}

		/// <summary>
		/// Write order must stay in step with the reading constructor.
		/// </summary>
		public void Pack(BinaryWriter writer)
		{
			writer.WriteObject(File);
			writer.Write(IsFlk);
		}
	}
}
