using System;
using PriteTra.Common;
using PriteTra.Common.Fields;
using PriteTra.Expression;

namespace ISZL.Entities
{
	/// <summary>
	/// Файл идентификации направлений на диспансеризацию: входящий файл, ответ идентификации и их время
	/// </summary>
	public partial class DISP_DIRECT_IDENT
	{
		#region Имена атрибутов

		/// <summary>
		/// Имя входящего файла
		/// </summary>
		public const string aFileName = "FileName";
		/// <summary>
		/// Содержимое входящего файла
		/// </summary>
		public const string aContentIn = "ContentIn";
		/// <summary>
		/// Дата и время получения входящего файла
		/// </summary>
		public const string aDateTimeIn = "DateTimeIn";
		/// <summary>
		/// Сущность, по которой проводится идентификация (DISP_DIRECT или DN_ITEM)
		/// </summary>
		public const string aEntityName = "EntityName";
		/// <summary>
		/// Содержимое ответа идентификации (zip)
		/// </summary>
		public const string aContentOut = "ContentOut";
		/// <summary>
		/// Дата и время формирования ответа
		/// </summary>
		public const string aDateTimeOut = "DateTimeOut";
		/// <summary>
		/// Код МО из ответа идентификации
		/// </summary>
		public const string aCODE_MO = "CODE_MO";

		#endregion

		#region Поля

		public StringField FileName { get { return (StringField)this.Fields[aFileName]; } }
		public ImageField ContentIn { get { return (ImageField)this.Fields[aContentIn]; } }
		public DateTimeField DateTimeIn { get { return (DateTimeField)this.Fields[aDateTimeIn]; } }
		public StringField EntityName { get { return (StringField)this.Fields[aEntityName]; } }
		public ImageField ContentOut { get { return (ImageField)this.Fields[aContentOut]; } }
		public DateTimeField DateTimeOut { get { return (DateTimeField)this.Fields[aDateTimeOut]; } }
		public StringField CODE_MO { get { return (StringField)this.Fields[aCODE_MO]; } }

		#endregion

		#region SIA

		public static readonly StepString siaFileName = new StepString(aFileName);
		public static readonly StepString siaContentIn = new StepString(aContentIn);
		public static readonly StepString siaContentOut = new StepString(aContentOut);

		#endregion
	}
}
