// Generated members of ISZL entities that the client files (A-D) use: the entity name under the names the
// callers give it, and the entity's description. They name the entity of _Entity.

namespace ISZL.Entities
{
    public partial class CANCEL_HOSPITALIZATION
    {
        /// <summary>The entity name (the same as _Entity), as queries and open-form keys name it.</summary>
        public new const string NameKey = _Entity;
    }

    public partial class CANCEL_HOSPITALIZATION_REFERRAL
    {
        /// <summary>The entity name (the same as _Entity), as queries and open-form keys name it.</summary>
        public new const string NameKey = _Entity;
    }

    public partial class DISP_DIRECT
    {
        /// <summary>The full entity name (schema and entity, the same as _Entity).</summary>
        public new const string EntityFullNameStatic = _Entity;
        /// <summary>The entity's metaclass: its name (a constant, as switch cases compare it).</summary>
        public static new class metaClass { public const string Name = _Entity; }
    }

    public partial class DISP_DIRECT_ANKETA1
    {
        /// <summary>The entity's metaclass: its name (a constant, as switch cases compare it).</summary>
        public static new class metaClass { public const string Name = _Entity; }
    }

    public partial class DISP_DIRECT_ANKETA2
    {
        /// <summary>The entity's metaclass: its name (a constant, as switch cases compare it).</summary>
        public static new class metaClass { public const string Name = _Entity; }
    }

    public partial class DISP_DIRECT_FACT
    {
        /// <summary>The entity's metaclass: its name (a constant, as switch cases compare it).</summary>
        public static new class metaClass { public const string Name = _Entity; }
    }

    public partial class DISP_DIRECT_FACT_USL
    {
        /// <summary>The entity's metaclass: its name (a constant, as switch cases compare it).</summary>
        public static new class metaClass { public const string Name = _Entity; }
    }

    public partial class DISP_DIRECT_IDENT
    {
        /// <summary>The entity's metaclass: its name (a constant, as switch cases compare it).</summary>
        public static new class metaClass { public const string Name = _Entity; }
    }

    public partial class DISP_DIRECT_INFO
    {
        /// <summary>The entity's metaclass: its name (a constant, as switch cases compare it).</summary>
        public static new class metaClass { public const string Name = _Entity; }
    }

    public partial class DISP_DIRECT_INFO_TYPE
    {
        /// <summary>The entity's metaclass: its name (a constant, as switch cases compare it).</summary>
        public static new class metaClass { public const string Name = _Entity; }
    }

    public partial class DISP_DIRECT_LINK
    {
        /// <summary>The entity's metaclass: its name (a constant, as switch cases compare it).</summary>
        public static new class metaClass { public const string Name = _Entity; }
    }

    public partial class DISP_DIRECT_STATUS
    {
        /// <summary>The entity's metaclass: its name (a constant, as switch cases compare it).</summary>
        public static new class metaClass { public const string Name = _Entity; }
    }

    public partial class DN_FACT
    {
        /// <summary>The entity's description.</summary>
        public static new PriteTra.Description.Realization.ObjectDescription Entity => PriteTra.Description.Realization.ObjectDescription.Get(_Entity);
        /// <summary>The entity name (the same as _Entity), as list parameters and entity operands name it.</summary>
        public new const string Key = _Entity;
        /// <summary>The entity name (the same as _Entity), as open-form keys and list parameters name it.</summary>
        public new const string NameOfType = _Entity;
    }

    public partial class DN_INFO
    {
        /// <summary>The entity's description.</summary>
        public static new PriteTra.Description.Realization.ObjectDescription Entity => PriteTra.Description.Realization.ObjectDescription.Get(_Entity);
        /// <summary>The entity name (the same as _Entity), as list parameters and entity operands name it.</summary>
        public new const string Key = _Entity;
        /// <summary>The entity name (the same as _Entity), as open-form keys and list parameters name it.</summary>
        public new const string NameOfType = _Entity;
    }

    public partial class DN_ITEM
    {
        /// <summary>The entity's description.</summary>
        public static new PriteTra.Description.Realization.ObjectDescription Entity => PriteTra.Description.Realization.ObjectDescription.Get(_Entity);
        /// <summary>The entity name (the same as _Entity), as list parameters and entity operands name it.</summary>
        public new const string Key = _Entity;
        /// <summary>The name of the entity's row colour style (named for the entity).</summary>
        public new const string KeyStyleType = _Entity;
        /// <summary>The entity name (the same as _Entity), as open-form keys and list parameters name it.</summary>
        public new const string NameOfType = _Entity;
    }

    public partial class DN_PERIODICITY
    {
        /// <summary>The entity name (the same as _Entity), as list parameters and entity operands name it.</summary>
        public new const string Key = _Entity;
    }

    public partial class DN_PRESENCE
    {
        /// <summary>The entity's description.</summary>
        public static new PriteTra.Description.Realization.ObjectDescription Entity => PriteTra.Description.Realization.ObjectDescription.Get(_Entity);
        /// <summary>The entity name (the same as _Entity), as list parameters and entity operands name it.</summary>
        public new const string Key = _Entity;
        /// <summary>The name of the entity's row colour style (named for the entity).</summary>
        public new const string KeyStyleType = _Entity;
        /// <summary>The entity name (the same as _Entity), as open-form keys and list parameters name it.</summary>
        public new const string NameOfType = _Entity;
    }

    public partial class HOSPITALIZATION
    {
        /// <summary>The entity name (the same as _Entity), as queries and open-form keys name it.</summary>
        public new const string NameKey = _Entity;
    }

    public partial class HOSPITALIZATION_REFERRAL
    {
        /// <summary>The entity name (the same as _Entity), as queries and open-form keys name it.</summary>
        public new const string NameKey = _Entity;
    }

    public partial class INSURED
    {
        /// <summary>The entity name (the same as _Entity), as list parameters and entity operands name it.</summary>
        public new const string Key = _Entity;
        /// <summary>The entity name (the same as _Entity), as open-form keys and list parameters name it.</summary>
        public new const string NameOfType = _Entity;
        /// <summary>The entity's metaclass: its name (a constant, as switch cases compare it).</summary>
        public static new class metaClass { public const string Name = _Entity; }
    }

    public partial class MKB_NAMED_RANGE
    {
        /// <summary>The entity name (the same as _Entity), as list parameters and entity operands name it.</summary>
        public new const string Key = _Entity;
    }

    public partial class MOTION_IN_HOSPITAL
    {
        /// <summary>The entity name (the same as _Entity), as queries and open-form keys name it.</summary>
        public new const string NameKey = _Entity;
    }

    public partial class PATIENT_CONTACT
    {
        /// <summary>The entity's metaclass: its name (a constant, as switch cases compare it).</summary>
        public static new class metaClass { public const string Name = _Entity; }
    }

    public partial class SCHET_SLUCH
    {
        /// <summary>The entity name (the same as _Entity), as open-form keys and list parameters name it.</summary>
        public new const string NameOfType = _Entity;
    }

    public partial class SELECTION
    {
        /// <summary>The entity's metaclass: its name (a constant, as switch cases compare it).</summary>
        public static new class metaClass { public const string Name = _Entity; }
    }

    public partial class SELECTION_CONTROL
    {
        /// <summary>The entity's metaclass: its name (a constant, as switch cases compare it).</summary>
        public static new class metaClass { public const string Name = _Entity; }
    }

    public partial class V016_DISPT
    {
        /// <summary>The entity's metaclass: its name (a constant, as switch cases compare it).</summary>
        public static new class metaClass { public const string Name = _Entity; }
    }

    public partial class FOLDER_QUEUE
    {
        /// <summary>The entity's description as its callers name it statically: its name (a constant, as switch cases compare it).</summary>
        public static new class Description { public const string Name = _Entity; }
    }

    public partial class DICT_INSURANCE_AGENT
    {
        /// <summary>The entity's description as its callers name it statically: its name (a constant, as switch cases compare it).</summary>
        public static new class Description { public const string Name = _Entity; }
    }

    public partial class OTHER_ORGANIZATION
    {
        /// <summary>The entity's description as its callers name it statically: its name (a constant, as switch cases compare it).</summary>
        public static new class Description { public const string Name = _Entity; }
    }

    public partial class ONK_CANCREGISTER
    {
        /// <summary>The entity's description as its callers name it statically: its name (a constant, as switch cases compare it).</summary>
        public static new class Description { public const string Name = _Entity; }
    }

    public partial class FREE_BEDS_INFORMATION
    {
        /// <summary>The entity's description as its callers name it statically: its name (a constant, as switch cases compare it).</summary>
        public static new class Description { public const string Name = _Entity; }
    }

    public partial class APPEAL_TO_CALL_CENTER
    {
        /// <summary>The entity's description as its callers name it statically: its name (a constant, as switch cases compare it).</summary>
        public static new class Description { public const string Name = _Entity; }
    }
}
