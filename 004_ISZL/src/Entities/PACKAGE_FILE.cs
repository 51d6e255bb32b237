/*
 * Defines an entity class derived from FILE and bound to the entity name "ISZL.PACKAGE_FILE". Its
 * constructors forward to the base class. Its KernelGetObject overrides make objects built through
 * those hooks instances of this class. Field values live in the inherited Fields collection and
 * are read by string key. Typed properties cast those entries. The static GetInstance overloads
 * fetch instances through an apartment when one is given, and through BaseObject otherwise.
 */
using System;
using System.Runtime.Serialization;
using PriteTra.Common;
using PriteTra.Common.Fields;
using PriteTra.Description;
using PriteTra.Expression;
using VCLib.Entities;

namespace ISZL.Entities;

[Serializable]
public class PACKAGE_FILE : FILE
{
    /// <summary>
    /// The parameterless constructor passes this name to the base, and both GetInstance overloads
    /// use it as the lookup key.
    /// </summary>
    public const string _Entity = "ISZL.PACKAGE_FILE";
    public const string ObjectDescription = "Файл пакета загрузки";
    public PACKAGE_FILE() : base(_Entity)
    {
    }

    protected PACKAGE_FILE(string DataName) : base(DataName)
    {
    }

    protected PACKAGE_FILE(IObjectDescription od, Apartment apartment, object pkValue) : base(od, apartment, pkValue)
    {
    }

    protected PACKAGE_FILE(SerializationInfo info, StreamingContext context) : base(info, context)
    {
    }

    /// <summary>
    /// Returns this subclass rather than FILE, so objects built through this hook keep the
    /// PACKAGE_FILE type.
    /// </summary>
    protected override BaseObject KernelGetObject(IObjectDescription od, Apartment apartment, object pkValue)
    {
        return new PACKAGE_FILE(od, apartment, pkValue);
    }

    /// <summary>
    /// Reuses the current DataName, so the new object has the same entity name as this one.
    /// </summary>
    protected override BaseObject KernelGetObject()
    {
        return new PACKAGE_FILE(DataName);
    }

    /// <summary>
    /// Keys into Fields; the StepString fields below wrap the same names.
    /// </summary>
    public const string aFILENAME = "FILENAME";
    public const string aLoadDate = "LoadDate";
    public const string pWorker = "Worker";
    public const string pPackageType = "PackageType";
    public static readonly StepString siaFILENAME = new StepString("FILENAME");
    public static readonly StepString siaLoadDate = new StepString("LoadDate");
    public static readonly StepString sipWorker = new StepString("Worker");
    public static readonly StepString sipPackageType = new StepString("PackageType");

    /// <summary>
    /// These return the field objects themselves, so callers read and write through them, and a
    /// field of another type under the key throws InvalidCastException.
    /// </summary>
    public StringField FILENAME => (StringField) Fields[aFILENAME];
    public DateTimeField LoadDate => (DateTimeField) Fields[aLoadDate];
    /// <summary>
    /// Unlike FILENAME and LoadDate, this property unwraps Value; a null value casts to null, and
    /// any non-WORKER value throws InvalidCastException.
    /// </summary>
    public WORKER Worker
    {
        get => (WORKER) Fields[pWorker].Value;
        set => Fields[pWorker].Value = value;
    }
    public PACKAGE_TYPE PackageType
    {
        get => (PACKAGE_TYPE) Fields[pPackageType].Value;
        set => Fields[pPackageType].Value = value;
    }

    /// <summary>
    /// isNew is passed through unchanged, and the cast throws if the returned object is not a
    /// PACKAGE_FILE.
    /// </summary>
    public static new PACKAGE_FILE GetInstance(bool isNew = true, Apartment apartment = null)
    {
        if (apartment == null)
            return (PACKAGE_FILE) BaseObject.GetInstance(_Entity, isNew);
        return (PACKAGE_FILE) apartment.GetInstance(_Entity, isNew);
    }
        

    /// <summary>
    /// This overload routes the same way but looks up by primary key instead of the isNew flag.
    /// </summary>
    public static new PACKAGE_FILE GetInstance(object primaryKey, Apartment apartment = null)
    {
        if (apartment == null)
            return (PACKAGE_FILE) BaseObject.GetInstance(_Entity, primaryKey);
        return (PACKAGE_FILE) apartment.GetInstance(_Entity, primaryKey);
    }
}
