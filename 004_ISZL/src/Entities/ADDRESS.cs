/*
 * Defines the address entity: typed accessors over the framework's named field collection, plus
 * rules for checking and formatting an address. An address is filled in one of two ways. It is
 * either a free-form string, or a set of references to a city, street and districts together with
 * house, block and flat fields. InternalValidate enforces that the two ways are not mixed.
 * CalculateAttribute builds four derived text attributes (full, short, city-style and
 * federal-service) from the stored fields and the referenced city, region and street objects.
 * Every other attribute name is passed to the base class. The StepString fields at the end are the
 * path steps that validation and attribute lookups use to address these fields.
 */
using PriteTra;
using PriteTra.Description;
using PriteTra.Common;
using PriteTra.Common.Fields;
using PriteTra.Expression;
using System;
using System.Text;
using System.Runtime.Serialization;

namespace ISZL.Entities
{
    /// <summary>
    /// Класс описывает сущность "Адрес".
    /// </summary>

    [Serializable]
    public class ADDRESS : ISZLDataObject
    {
        /// <summary>
        /// Идентификатор адреса
        /// </summary>
        public const string aAddressID = "AddressID";
        /// <summary>
        /// Номер дома. Может содержать буквенные символы.
        /// </summary>
        public const string aHouse = "House";
        /// <summary>
        /// Корпус
        /// </summary>
        public const string aBlock = "Block";
        /// <summary>
        /// Номер квартиры
        /// </summary>
        public const string aFlat = "Flat";
        /// <summary>
        /// Почтовый индекс
        /// </summary>
        public const string aZIPCode = "ZIPCode";
        /// <summary>
        /// Строковое представление улицы. Заполняется только если улицы нет в справочнике.
        /// </summary>
        public const string aFreeAddressString = "FreeAddressString";

        /// <summary>
        /// Тип пункта
        /// </summary>
        public const string chLocation = "Location";


        /// <summary>
        /// Пункт
        /// </summary>
        public const string pCity = "City";

        /// <summary>
        /// Улица
        /// </summary>
        public const string pStreet = "Street";

        /// <summary>
        /// Участок администрации
        /// </summary>
        public const string pPoliticalDistrict = "PoliticalDistrict";

        /// <summary>
        /// Участок района беспечения
        /// </summary>
        public const string pDistrict = "District";

        /// <summary>
        /// Головная МО
        /// </summary>
        public const string pLpuMain = "LpuMain";

        /// <summary>
        /// Адрес
        /// </summary>
        public const string aAddress = "Address";
        /// <summary>
        /// Сокращенный адрес
        /// </summary>
        public const string aShortAddress = "ShortAddress";
        /// <summary>
        /// Name of the derived city-style address attribute. CalculateAttribute builds it with the
        /// place name before its type and the street name before its type.
        /// </summary>
        public const string aCityAddress = "CityAddress";
        /// <summary>
        /// Адрес для федеральной службы
        /// </summary>
        public const string aAddressFederalService = "AddressFederalService";

        /// <summary>
        /// Описание объекта
        /// </summary>
        public const string ObjectDescription = "Адрес";

        /// <summary>
        /// Joins the parts of every derived address. Separators are appended after optional parts
        /// without a look-ahead, so a result can end with ", " when its last optional parts are
        /// empty.
        /// </summary>
        private const string SEPARATOR = ", ";

        /// <summary>
        /// Имя типа сущности
        /// </summary>
        public new const string _Entity = "ISZL.ADDRESS";
        /// <summary>
        /// The public constructor passes the entity name as a literal. It must stay equal to
        /// _Entity, which the static GetInstance methods use to look the type up.
        /// </summary>
        public ADDRESS() : base("ISZL.ADDRESS") { }
        /// <summary>
        /// The protected constructors exist for the framework: the KernelGetObject overrides and
        /// deserialization reach the base class through them.
        /// </summary>
        protected ADDRESS(string DataName) : base(DataName) { }
        protected ADDRESS(IObjectDescription od, Apartment apartment, object pkValue) : base(od, apartment, pkValue) { }
        protected ADDRESS(SerializationInfo info, StreamingContext context) : base(info, context) { }
        /// <summary>
        /// Factory hook that lets the base class create instances of this concrete type for a given
        /// description, apartment and primary key.
        /// </summary>
        protected override BaseObject KernelGetObject(IObjectDescription od, Apartment apartment, object pkValue)
        {
            return new ADDRESS(od, apartment, pkValue);
        }
        /// <summary>
        /// Creates an empty instance with the same DataName as the current object.
        /// </summary>
        protected override BaseObject KernelGetObject()
        {
            return new ADDRESS(DataName);
        }

        /// <summary>
        /// Тип пункта
        /// </summary>
        public enum LocationType
        {
            /// <summary>
            /// Город, поселок
            /// </summary>
            Town = 0,

            /// <summary>
            /// Село, деревня
            /// </summary>
            Village = 1
        }

        /// <summary>
        /// Идентификатор адреса
        /// </summary>
        public GuidField AddressID => (GuidField)Fields[aAddressID];

        /// <summary>
        /// Номер дома. Может содержать буквенные символы.
        /// </summary>
        public StringField House => (StringField)Fields[aHouse];

        /// <summary>
        /// Корпус
        /// </summary>
        public StringField Block => (StringField)Fields[aBlock];

        /// <summary>
        /// Номер квартиры
        /// </summary>
        public StringField Flat => (StringField)Fields[aFlat];

        /// <summary>
        /// Почтовый индекс
        /// </summary>
        public StringField ZIPCode => (StringField)Fields[aZIPCode];

        /// <summary>
        /// Строковое представление улицы. Заполняется только если улицы нет в справочнике.
        /// </summary>

        public StringField FreeAddressString => (StringField)Fields[aFreeAddressString];

        /// <summary>
        /// Тип пункта
        /// </summary>
        public ChoiceField Location => (ChoiceField)Fields[chLocation];


        /// <summary>
        /// Пункт
        /// </summary>
        public CITY City
        {
            get
            {
                // Casts the raw field value to CITY. The result can be null; validation and
                // formatting both check for that before using it.
                return (CITY)Fields[pCity].Value;
            }
            set
            {
                // Stores the referenced object in the field. Null clears the reference, which is
                // how the structured way of filling an address is left empty.
                Fields[pCity].Value = value;
            }
        }

        /// <summary>
        /// Улица
        /// </summary>
        public STREET Street
        {
            get
            {
                // Same pattern as City. Null here means no street is selected; free-form input
                // requires that state.
                return (STREET)Fields[pStreet].Value;
            }
            set
            {
                Fields[pStreet].Value = value;
            }
        }

        /// <summary>
        /// Участок администрации
        /// </summary>
        public POLITICAL_DISTRICT PoliticalDistrict
        {
            get
            {
                return (POLITICAL_DISTRICT)Fields[pPoliticalDistrict].Value;
            }
            set
            {
                Fields[pPoliticalDistrict].Value = value;
            }
        }

        /// <summary>
        /// Участок района беспечения
        /// </summary>
        public DISTRICT District
        {
            get
            {
                return (DISTRICT)Fields[pDistrict].Value;
            }
            set
            {
                Fields[pDistrict].Value = value;
            }
        }

        /// <summary>
        /// Головная МО
        /// </summary>
        public F003_MO LpuMain
        {
            get
            {
                return (F003_MO)Fields[pLpuMain].Value;
            }
            set
            {
                Fields[pLpuMain].Value = value;
            }
        }

        /// <summary>
        /// With no apartment, the instance comes from the static BaseObject registry; otherwise it
        /// comes from the given apartment. Either way it is looked up by _Entity and cast to
        /// ADDRESS.
        /// </summary>
        public static ADDRESS GetInstance(bool isNew = true, Apartment apartment = null)
        {
            return apartment == null ? (ADDRESS)BaseObject.GetInstance(_Entity, isNew) : (ADDRESS)apartment.GetInstance(_Entity, isNew);
        }

        /// <summary>
        /// Loads an existing address by primary key. The apartment is chosen the same way as in the
        /// overload above.
        /// </summary>
        public static ADDRESS GetInstance(object primaryKey, Apartment apartment = null)
        {
            return apartment == null ? (ADDRESS)BaseObject.GetInstance(_Entity, primaryKey) : (ADDRESS)apartment.GetInstance(_Entity, primaryKey);
        }

        /// <summary>
        /// Extends the base list of required paths, only when the framework asks in a validation
        /// context.
        /// </summary>
        public override PathsCollection GetRequiredAttributes(RequiredAttributeContext context)
        {
            PathsCollection paths = base.GetRequiredAttributes(context);
            // Any other context gets the base list back unchanged.
            if (context is ValidationContext)
            {
                // The seven paths added cover every attribute InternalValidate reads, plus Flat.
                // Keep this list in step with InternalValidate when that method starts reading new
                // fields.
                paths.Add(siaFreeAddressString);
                paths.Add(sipCity);
                paths.Add(sipStreet);
                paths.Add(sichLocation);
                paths.Add(siaHouse);
                paths.Add(siaBlock);
                paths.Add(siaFlat);
            }
            return paths;
        }

        /// <summary>
        /// Starts from the base class errors and adds entries keyed by this object and a path step.
        /// The result is returned even when it holds errors, and the caller decides what to do with
        /// it. The empty state of FreeAddressString picks between two rule sets.
        /// </summary>
        protected override ValidateErrorsCollection InternalValidate(ValidationContext context)
        {
            ValidateErrorsCollection errors = base.InternalValidate(context);
            // Если не заполнена строка свободного адреса, то проверяем обязательные поля
            if (FreeAddressString.IsEmpty)
            {
                // проверяем на заполнение пункта
                if (City == null)
                {
                    // In structured mode a city is always required, whatever the location type.
                    errors[this, sipCity] = "Обязательное поле";
                };
                // проверяем на заполнение улицы
                if (Street == null && !Location.IsNull && Location.Value == (int)LocationType.Town)
                {
                    // A missing street is an error only for a town, and only when the city, the
                    // house or the block is also missing. For example, a town with a city, house
                    // "5" and block "2" passes with no street. The same town without a block gets
                    // the street error.
                    if (City == null || House.IsEmpty || Block.IsEmpty)
                    {
                        errors[this, sipStreet] = "Обязательное поле";
                    }
                }
                // проверяем на заполнение номера дома
                if (House.IsEmpty)
                {
                    // The house number is required only when Location is set to Town. A village,
                    // or an unset Location, skips this check.
                    if (!Location.IsNull && Location.Value == (int)LocationType.Town)
                    {
                        errors[this, siaHouse] = "Обязательное поле";
                    }
                }
            }
            else
            {
                // Free-form mode. Leading and trailing whitespace are ignored when checking the
                // length.
                string str = FreeAddressString.Value.Trim();
                // A string such as " A " trims to "A" (length 1) and is rejected. "AB" passes.
                if (str.Length < 2)
                {
                    errors[this, siaFreeAddressString] = "Строка слишком короткая";
                }
                else
                {
                    // Free-form text and references may not be mixed. Each non-null reference,
                    // city or street, gets the same message on its own path.
                    string errorMessage = "При вводе адреса в свободной форме - поле должно быть пустым";
                    if (City != null)
                    {
                        errors[this, sipCity] = errorMessage;
                    }
                    if (Street != null)
                    {
                        errors[this, sipStreet] = errorMessage;
                    }
                }
            }

            return errors;
        }

        /// <summary>
        /// Dispatches on the name of the attribute being calculated and writes the result into
        /// of.Value. Each branch builds its text from the current field values at the time of the
        /// call.
        /// </summary>
        protected override void CalculateAttribute(IObjectField of, PriteTra.Expression.StepString step)
        {
            // Full address: ZIP, region (when not the default one), district of the region, place,
            // street with district, then house, block and flat.
            if (of.Description.Name == aAddress)
            {
                // A non-empty free-form string is used verbatim, and no structured parts are
                // consulted.
                if (!FreeAddressString.IsEmpty)
                {
                    of.Value = FreeAddressString.Value;
                    return;
                }

                StringBuilder str = new StringBuilder();

                // ZIP precedence is the address's own code, then the street's, then the city's.
                // The first non-empty one wins, and nothing is written when all three are empty.
                if (!ZIPCode.IsEmpty)
                {
                    str.Append(ZIPCode.Value).Append(SEPARATOR);
                }
                else if (Street != null && !Street.ZIPCode.IsEmpty)
                {
                    str.Append(Street.ZIPCode.Value).Append(SEPARATOR);
                }
                else if (City != null && !City.ZIPCode.IsEmpty)
                {
                    str.Append(City.ZIPCode.Value).Append(SEPARATOR);
                }

                // Region and Rajon are appended only when a city exists. The region is shown only
                // when it differs from LocalConfiguration.DefaultRegion and has a name. Its type
                // follows after a space.
                if (City != null)
                {
                    // для городов области доавбляем название региона
                    if (City.Region != null && !City.Region.EqualsTo(LocalConfiguration.DefaultRegion) &&
                                                !City.Region.Name.IsEmpty)
                    {
                        str.Append(City.Region.Name.Value);
                        if (!City.Region.RegionType.IsEmpty)
                        {
                            str.Append(" ").Append(City.Region.RegionType.Value);
                        }
                        str.Append(SEPARATOR);
                    }

                    if(City.Rajon != null && !City.Rajon.Name.IsEmpty)
                    {
                        str.Append(City.Rajon.Name.Value);
                        str.Append(SEPARATOR);
                    }
                    
                    // добавляем тип и название пункта
                    if (!City.CityType.IsEmpty)
                    {
                        // Place type and name are glued with "." and no space, for example "г.N".
                        // The name is appended without an emptiness check.
                        str.Append(City.CityType.Value).Append(".");
                    }
                    str.Append(City.Name.Value).Append(SEPARATOR);
                }


                // добавляем тип и название улицы
                if (Street != null && !Street.Name.IsEmpty)
                {
                    // Street type and name are glued the same way, for example "ул.S". The whole
                    // street part is skipped when there is no street or its name is empty.
                    if (!Street.StreetType.IsEmpty)
                    {
                        str.Append(Street.StreetType.Value).Append(".");
                    }
                    str.Append(Street.Name.Value);
                }

                // добавляем подучасток
                if (District != null && !District.Name.IsEmpty)
                {
                    // The district shown in brackets is the address's own District. It falls back
                    // to the street's district only when the address has none.
                    str.AppendFormat("({0})", District.Name.Value);
                }
                else if (Street != null && Street.District != null && !Street.District.Name.IsEmpty)
                {
                    str.AppendFormat("({0})", Street.District.Name.Value);
                }


                // This separator is appended even when no street was written, so the house part
                // always starts after ", ".
                str.Append(SEPARATOR);

                // дом-корпус-квартира
                if (!House.IsEmpty)
                {
                    str.Append("д.").Append(House.Value).Append(SEPARATOR);
                }
                if (!Block.IsEmpty)
                {
                    str.Append("корп.").Append(Block.Value).Append(SEPARATOR);
                }
                if (!Flat.IsEmpty)
                {
                    str.Append("кв.").Append(Flat.Value);
                }

                // Trace with ZIP "123456", a city in the default region with type "г" and name
                // "N", street "ул"/"S", house "5", no block and flat "7": the result is "123456,
                // г.N, ул.S, д.5, кв.7".
                of.Value = str.ToString();
            }
            else if (of.Description.Name == aShortAddress)
            {
                // Short address: the same free-form rule, then street, district and
                // house/block/flat only. There is no ZIP, region or place, and no fallback to the
                // street's district.
                if (!FreeAddressString.IsEmpty)
                {
                    of.Value = FreeAddressString.Value;
                    return;
                }

                StringBuilder str = new StringBuilder();
                // добавляем тип и название улицы
                if (Street != null && !Street.Name.IsEmpty)
                {
                    if (!Street.StreetType.IsEmpty)
                    {
                        str.Append(Street.StreetType.Value).Append(".");
                    }
                    str.Append(Street.Name.Value);
                }

                // добавляем подучасток
                if (District != null && !District.Name.IsEmpty)
                {
                    str.AppendFormat("({0})", District.Name.Value);
                }

                str.Append(SEPARATOR);

                // дом-корпус-квартира
                if (!House.IsEmpty)
                {
                    str.Append("д.").Append(House.Value).Append(SEPARATOR);
                }
                if (!Block.IsEmpty)
                {
                    str.Append("корп.").Append(Block.Value).Append(SEPARATOR);
                }
                if (!Flat.IsEmpty)
                {
                    str.Append("кв.").Append(Flat.Value);
                }

                // With the same data as the full-address trace, the result is "ул.S, д.5, кв.7".
                of.Value = str.ToString();

                return;
            }
            else if (of.Description.Name == aCityAddress)
            {
                // City-style address: the free-form string still wins. Without free-form text a
                // city is mandatory.
                if (!FreeAddressString.IsEmpty)
                {
                    of.Value = FreeAddressString.Value;
                    return;
                }

                if (City == null)
                {
                    // A missing city yields this fixed text in place of an address, and no
                    // exception is raised.
                    of.Value = "Ошибка регистрации пациента";
                    return;
                }

                StringBuilder str = new StringBuilder();

                // адреса с УЛИЦАМИ
                if (City.Region != null && !City.Region.EqualsTo(LocalConfiguration.DefaultRegion))
                {
                    // Branch taken when the city has a region other than the default one: region
                    // name and type, the district of the region, then the place as name followed
                    // by type, for example "N г".
                    if (!City.Region.Name.IsEmpty)
                    {
                        str.Append(City.Region.Name.Value);
                        if (!City.Region.RegionType.IsEmpty)
                        {
                            str.Append(" ").Append(City.Region.RegionType.Value);
                        }
                        str.Append(SEPARATOR);
                    }

                    if (City.Rajon != null && !City.Rajon.Name.IsEmpty)
                    {
                        str.Append(City.Rajon.Name.Value);
                        str.Append(SEPARATOR);
                    }
                    str.Append(City.Name.Value);
                    if (!City.CityType.IsEmpty)
                    {
                        str.Append(" ").Append(City.CityType.Value);
                    }
                    str.Append(SEPARATOR);

                    // добавляем тип и название улицы
                    if (Street != null && !Street.Name.IsEmpty)
                    {
                        str.Append(Street.Name.Value);
                        if (!Street.StreetType.IsEmpty)
                        {
                            str.Append(" ").Append(Street.StreetType.Value);
                        }
                    }

                    // добавляем подучасток
                    if (District != null && !District.Name.IsEmpty)
                    {
                        // The district is written with a leading space, for example "S ул (D)".
                        // Only the address's own District is used here.
                        str.AppendFormat(" ({0})", District.Name.Value);
                    }

                    str.Append(SEPARATOR);

                    // дом-корпус-квартира
                    if (!House.IsEmpty)
                    {
                        str.Append("д.").Append(House.Value).Append(SEPARATOR);
                    }
                    if (!Block.IsEmpty)
                    {
                        str.Append("корп.").Append(Block.Value).Append(SEPARATOR);
                    }
                    if (!Flat.IsEmpty)
                    {
                        str.Append("кв.").Append(Flat.Value);
                    }
                }

                // адреса без УЛИЦ
                else
                {
                    
                    // Branch for the default region, and also for a city whose Region is null. The
                    // Rajon name is optional, but the separator after it is always appended.
                    if (City.Rajon != null && !City.Rajon.Name.IsEmpty)
                    {
                        str.Append(City.Rajon.Name.Value);
                        
                    }
                    // With no Rajon the result starts with ", ". For example, city "N"/"г", street
                    // "S"/"ул", house "5" and flat "7" give ", N г, S ул, д.5, кв.7".
                    str.Append(SEPARATOR);
                    str.Append(City.Name.Value);
                    if (!City.CityType.IsEmpty)
                    {
                        str.Append(" ").Append(City.CityType.Value);
                    }
                    str.Append(SEPARATOR);

                    // добавляем тип и название улицы
                    if (Street != null && !Street.Name.IsEmpty)
                    {
                        str.Append(Street.Name.Value);
                        if (!Street.StreetType.IsEmpty)
                        {
                            str.Append(" ").Append(Street.StreetType.Value);
                        }
                    }

                    // добавляем подучасток
                    if (District != null && !District.Name.IsEmpty)
                    {
                        str.AppendFormat(" ({0})", District.Name.Value);
                    }

                    str.Append(SEPARATOR);

                    // дом-корпус-квартира
                    if (!House.IsEmpty)
                    {
                        str.Append("д.").Append(House.Value).Append(SEPARATOR);
                    }
                    if (!Block.IsEmpty)
                    {
                        str.Append("корп.").Append(Block.Value).Append(SEPARATOR);
                    }
                    if (!Flat.IsEmpty)
                    {
                        str.Append("кв.").Append(Flat.Value);
                    }
                }

                of.Value = str.ToString();

                return;
            }
            else if (of.Description.Name == aAddressFederalService)
            {
                // Federal-service address. It has no free-form shortcut: every part comes from the
                // structured fields, and a fixed message replaces the whole text if any required
                // part is empty.
                StringBuilder str = new StringBuilder();

                // This local variable hides the ZIPCode property, so the property is reached
                // through this.ZIPCode. The precedence is the same as for the full address: own
                // code, then street, then city.
                string ZIPCode = "";
                if (!this.ZIPCode.IsEmpty)
                {
                    ZIPCode = this.ZIPCode.Value;
                }
                else if (Street != null && !Street.ZIPCode.IsEmpty)
                {
                    ZIPCode = Street.ZIPCode.Value;
                }
                else if (City != null && !City.ZIPCode.IsEmpty)
                {
                    ZIPCode = City.ZIPCode.Value;
                }
                str.Append(ZIPCode);
                str.Append(SEPARATOR);

                // Region name and type are read through path lookups City → Region →
                // Name/RegionType. Unlike the other branches, the region appears here even when it
                // is the default one.
                string RegionName = GetAttributeAsString(new Path(sipCity, CITY.sipRegion, REGION.siaName));
                str.Append(RegionName);
                str.Append(" ");
                string RegionType = GetAttributeAsString(new Path(sipCity, CITY.sipRegion, REGION.siaRegionType));
                str.Append(RegionType);
                str.Append(SEPARATOR);

                string CityType = GetAttributeAsString(new Path(sipCity, CITY.siaCityType));
                str.Append(CityType);
                str.Append(". ");
                string CityName = GetAttributeAsString(new Path(sipCity, CITY.siaName));
                str.Append(CityName);
                str.Append(SEPARATOR);

                string StreetType = GetAttributeAsString(new Path(sipStreet, STREET.siaStreetType));
                str.Append(StreetType);
                str.Append(". ");
                string StreetName = GetAttributeAsString(new Path(sipStreet, STREET.siaName));
                str.Append(StreetName);
                // Block is never part of this format. The layout is "ZIP, Region Type, CityType.
                // City, StreetType. Street, д. House, кв. Flat".
                str.Append(", д. ");

                string house = GetAttributeAsString(new Path(siaHouse));
                str.Append(house);

                string Flat = GetAttributeAsString(new Path(siaFlat));
                str.Append(", кв. ");
                str.Append(Flat);


                // All nine pieces, including the flat, must be non-empty. Otherwise the built text
                // is discarded. For example, ZIP "123456", region "R"/"RT", city "г"/"N", street
                // "ул"/"S", house "5" and flat "7" give "123456, R RT, г. N, ул. S, д. 5, кв. 7".
                // The same data with no flat gives the error text.
                if (string.IsNullOrEmpty(ZIPCode) ||
                    string.IsNullOrEmpty(RegionName) ||
                    string.IsNullOrEmpty(RegionType) ||
                    string.IsNullOrEmpty(CityType) ||
                    string.IsNullOrEmpty(CityName) ||
                    string.IsNullOrEmpty(StreetType) ||
                    string.IsNullOrEmpty(StreetName) ||
                    string.IsNullOrEmpty(house) ||
                    string.IsNullOrEmpty(Flat))
                {
                    of.Value = "Неправильно указан адрес пациента";
                    return;
                }
                else
                    of.Value = str.ToString();

            }
            else
            {
                // Attribute names not handled above are calculated by the base class.
                base.CalculateAttribute(of, step);
                return;
            }
        }

        /// <summary>
        /// Идентификатор адреса
        /// </summary>
        public static readonly StepString siaAddressID = new StepString(aAddressID);
        /// <summary>
        /// Номер дома
        /// </summary>
        public static readonly StepString siaHouse = new StepString(aHouse);
        /// <summary>
        /// Корпус
        /// </summary>
        public static readonly StepString siaBlock = new StepString(aBlock);
        /// <summary>
        /// Номер квартиры
        /// </summary>
        public static readonly StepString siaFlat = new StepString(aFlat);
        /// <summary>
        /// Почтовый индекс
        /// </summary>
        public static readonly StepString siaZIPCode = new StepString(aZIPCode);
        /// <summary>
        /// Строковое представление улицы
        /// </summary>
        public static readonly StepString siaFreeAddressString = new StepString(aFreeAddressString);
        /// <summary>
        /// Тип пункта
        /// </summary>
        public static readonly StepString sichLocation = new StepString(chLocation);
        /// <summary>
        /// Пункт
        /// </summary>
        public static readonly StepString sipCity = new StepString(pCity);
        /// <summary>
        /// Улица
        /// </summary>
        public static readonly StepString sipStreet = new StepString(pStreet);
        /// <summary>
        /// Участок администрации
        /// </summary>
        public static readonly StepString sipPoliticalDistrict = new StepString(pPoliticalDistrict);
        /// <summary>
        /// Участок района беспечения
        /// </summary>
        public static readonly StepString sipDistrict = new StepString(pDistrict);
        /// <summary>
        /// Головная МО
        /// </summary>
        public static readonly StepString sipLpuMain = new StepString(pLpuMain);
        /// <summary>
        /// Адрес
        /// </summary>
        public static readonly StepString siaAddress = new StepString(aAddress);
        /// <summary>
        /// Сокращенный адрес
        /// </summary>
        public static readonly StepString siaShortAddress = new StepString(aShortAddress);
        /// <summary>
        /// Path step for the derived CityAddress attribute, built once and reused wherever a Path
        /// to it is needed.
        /// </summary>
        public static readonly StepString siaCityAddress = new StepString(aCityAddress);
        /// <summary>
        /// Адрес для федеральной службы
        /// </summary>
        public static readonly StepString siaAddressFederalService = new StepString(aAddressFederalService);

        /// <summary>
        /// Integer values for the Location choice field. They are the same values as
        /// LocationType.Town (0) and LocationType.Village (1), which InternalValidate compares
        /// Location.Value against.
        /// </summary>
        public static class _Location
        {
            public const int _0 = 0;
            public const int _1 = 1;
        }
    }
}
