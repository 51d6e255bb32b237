/*
 * Completes the F002_SMO register class with a full-name constant and the fields its form edits.
 * Each field has three parts that must stay aligned: a name constant, a StepString built once from
 * that constant, and a property that looks the name up in Fields and casts it. Scalar fields are
 * returned as field objects that callers read and set. OKOPF is a link, read and written through
 * the field's Value.
 */
using PriteTra.Common.Fields;
using PriteTra.Expression;

namespace ISZL.Entities
{
	/// <summary>The generated EntityFullName of the entity that the client uses (its full name, ISZL.F002_SMO).</summary>
	public partial class F002_SMO
	{
		/// <summary>
		/// Aliases _Entity so the two names cannot drift apart. As a const, it is copied into
		/// callers' compiled code, so changing it needs those callers rebuilt.
		/// </summary>
		public const string EntityFullName = _Entity;
	}

	/// <summary>
	/// The register's fields the SMO form (F002SmoForm) shows and edits: names, codes, requisites, the head,
	/// contacts, the licence and its dates, the addresses and the number of insured persons. ORG (the kind of the
	/// organisation) is a choice whose values no caller names.
	/// </summary>
	public partial class F002_SMO
	{
		/// <summary>
		/// Every accessor below finds its field in Fields by these strings. Renaming a constant
		/// without renaming the field breaks the lookup when the property is read, not at compile
		/// time.
		/// </summary>
		public const string aTF_OKATO = "TF_OKATO";
		public const string aNAM_SMOP = "NAM_SMOP";
		public const string aINN = "INN";
		public const string aOGRN = "OGRN";
		public const string aKPP = "KPP";
		public const string aINDEX_J = "INDEX_J";
		public const string aADDR_J = "ADDR_J";
		public const string aFAM_RUK = "FAM_RUK";
		public const string aIM_RUK = "IM_RUK";
		public const string aOT_RUK = "OT_RUK";
		public const string aShortFIODative = "ShortFIODative";
		public const string aPHONE = "PHONE";
		public const string aFAX = "FAX";
		public const string aE_MAIL = "E_MAIL";
		public const string aN_DOC = "N_DOC";
		public const string aWWW = "WWW";
		public const string aNAME_E = "NAME_E";
		public const string aINDEX_F = "INDEX_F";
		public const string aADDR_F = "ADDR_F";
		public const string aNAL_P = "NAL_P";
		public const string aD_START = "D_START";
		public const string aDATA_E = "DATA_E";
		public const string aD_BEGIN = "D_BEGIN";
		public const string aD_END = "D_END";
		public const string aDUVED = "DUVED";
		public const string aD_EDIT = "D_EDIT";
		public const string aKOL_ZL = "KOL_ZL";
		/// <summary>
		/// pOKOPF names a link and chORG a choice; the properties below handle them differently
		/// from the a-prefixed scalar fields.
		/// </summary>
		public const string pOKOPF = "OKOPF";
		public const string chORG = "ORG";

		/// <summary>
		/// Static readonly, so each StepString is built once, before the class is first used, and
		/// shared by every caller.
		/// </summary>
		public static readonly StepString siaTF_OKATO = new StepString(aTF_OKATO);
		public static readonly StepString siaNAM_SMOP = new StepString(aNAM_SMOP);
		public static readonly StepString siaINN = new StepString(aINN);
		public static readonly StepString siaOGRN = new StepString(aOGRN);
		public static readonly StepString siaKPP = new StepString(aKPP);
		public static readonly StepString siaINDEX_J = new StepString(aINDEX_J);
		public static readonly StepString siaADDR_J = new StepString(aADDR_J);
		public static readonly StepString siaFAM_RUK = new StepString(aFAM_RUK);
		public static readonly StepString siaIM_RUK = new StepString(aIM_RUK);
		public static readonly StepString siaOT_RUK = new StepString(aOT_RUK);
		public static readonly StepString siaShortFIODative = new StepString(aShortFIODative);
		public static readonly StepString siaPHONE = new StepString(aPHONE);
		public static readonly StepString siaFAX = new StepString(aFAX);
		public static readonly StepString siaE_MAIL = new StepString(aE_MAIL);
		public static readonly StepString siaN_DOC = new StepString(aN_DOC);
		public static readonly StepString siaWWW = new StepString(aWWW);
		public static readonly StepString siaNAME_E = new StepString(aNAME_E);
		public static readonly StepString siaINDEX_F = new StepString(aINDEX_F);
		public static readonly StepString siaADDR_F = new StepString(aADDR_F);
		public static readonly StepString siaNAL_P = new StepString(aNAL_P);
		public static readonly StepString siaD_START = new StepString(aD_START);
		public static readonly StepString siaDATA_E = new StepString(aDATA_E);
		public static readonly StepString siaD_BEGIN = new StepString(aD_BEGIN);
		public static readonly StepString siaD_END = new StepString(aD_END);
		public static readonly StepString siaDUVED = new StepString(aDUVED);
		public static readonly StepString siaD_EDIT = new StepString(aD_EDIT);
		public static readonly StepString siaKOL_ZL = new StepString(aKOL_ZL);
		public static readonly StepString sipOKOPF = new StepString(pOKOPF);
		public static readonly StepString sichORG = new StepString(chORG);

		/// <summary>
		/// Each accessor repeats the lookup on every call and casts the result. If the field under
		/// that name is of another type, the cast throws InvalidCastException.
		/// </summary>
		public StringField TF_OKATO { get { return (StringField)Fields[aTF_OKATO]; } }
		public StringField NAM_SMOP { get { return (StringField)Fields[aNAM_SMOP]; } }
		public StringField INN { get { return (StringField)Fields[aINN]; } }
		public StringField OGRN { get { return (StringField)Fields[aOGRN]; } }
		public StringField KPP { get { return (StringField)Fields[aKPP]; } }
		public StringField INDEX_J { get { return (StringField)Fields[aINDEX_J]; } }
		public StringField ADDR_J { get { return (StringField)Fields[aADDR_J]; } }
		public StringField FAM_RUK { get { return (StringField)Fields[aFAM_RUK]; } }
		public StringField IM_RUK { get { return (StringField)Fields[aIM_RUK]; } }
		public StringField OT_RUK { get { return (StringField)Fields[aOT_RUK]; } }
		public StringField ShortFIODative { get { return (StringField)Fields[aShortFIODative]; } }
		public StringField PHONE { get { return (StringField)Fields[aPHONE]; } }
		public StringField FAX { get { return (StringField)Fields[aFAX]; } }
		public StringField E_MAIL { get { return (StringField)Fields[aE_MAIL]; } }
		public StringField N_DOC { get { return (StringField)Fields[aN_DOC]; } }
		public StringField WWW { get { return (StringField)Fields[aWWW]; } }
		public StringField NAME_E { get { return (StringField)Fields[aNAME_E]; } }
		public StringField INDEX_F { get { return (StringField)Fields[aINDEX_F]; } }
		public StringField ADDR_F { get { return (StringField)Fields[aADDR_F]; } }
		public StringField NAL_P { get { return (StringField)Fields[aNAL_P]; } }
		/// <summary>
		/// The six dates are returned as DateTimeField objects rather than DateTime values, so
		/// callers read and set them through the field itself.
		/// </summary>
		public DateTimeField D_START { get { return (DateTimeField)Fields[aD_START]; } }
		public DateTimeField DATA_E { get { return (DateTimeField)Fields[aDATA_E]; } }
		public DateTimeField D_BEGIN { get { return (DateTimeField)Fields[aD_BEGIN]; } }
		public DateTimeField D_END { get { return (DateTimeField)Fields[aD_END]; } }
		public DateTimeField DUVED { get { return (DateTimeField)Fields[aDUVED]; } }
		public DateTimeField D_EDIT { get { return (DateTimeField)Fields[aD_EDIT]; } }
		/// <summary>
		/// KOL_ZL is the only integer field in this part.
		/// </summary>
		public IntField KOL_ZL { get { return (IntField)Fields[aKOL_ZL]; } }
		/// <summary>
		/// Looked up by chORG; the list of its values is held by the field, not by this class.
		/// </summary>
		public ChoiceField ORG { get { return (ChoiceField)Fields[chORG]; } }
		/// <summary>
		/// Unlike the scalar accessors, OKOPF returns the linked O005_OKOPF object from the field's
		/// Value and sets it by assigning Value. A Value of another class makes the getter throw
		/// InvalidCastException.
		/// </summary>
		public O005_OKOPF OKOPF
		{
			get { return (O005_OKOPF)Fields[pOKOPF].Value; }
			set { Fields[pOKOPF].Value = value; }
		}
	}
}
