/*
 * Defines a lookup record with an int ID and a string NAME, read through typed field accessors and
 * handed out by the static GetInstance factories. Its DefineCommands keeps the base command set
 * but drops creation and deletion in the "fromform" context.
 */
using System;
using PriteTra;
using PriteTra.Common;
using PriteTra.Common.Fields;
using PriteTra.Common.Collections;
using PriteTra.Entity;
using PriteTra.Expression;
using PriteTra.Description;
using PriteTra.Exceptions;
using VCLib.Common;
using System.Data.Common;
using PriteTra.DataAccess;
using PriteTra.EntityCache;
using PriteTra.Expression.Functions;
using VCLib.Processes.UI;
using PriteTra.Processes.UI;
using System.Runtime.Serialization;
using VCLib.Expressions;
using VCLib.SDProcessing;
using PriteTra.DataAccessProviders.ODBC;
using PriteTra.EntityCache.Caches;
using ZENDEZO.Entities.ISZL;
using System.Security.AccessControl;
using System.Web;


namespace ISZL.Entities
{
	[Serializable]  public class TYPES_OF_CONSULTATIONS : ISZLDataObject
	{
		
		public const string aID = "ID";
		public const string aNAME = "NAME";

		public static readonly PriteTra.Expression.StepString siaID = new PriteTra.Expression.StepString(aID);
		public static readonly PriteTra.Expression.StepString siaNAME = new PriteTra.Expression.StepString(aNAME);


		public new const string ObjectDescription = "Справочник типов консультаций";
		public new const string _Entity = "ISZL.TYPES_OF_CONSULTATIONS";

		public TYPES_OF_CONSULTATIONS() : base(_Entity) { }
		protected TYPES_OF_CONSULTATIONS(string DataName) : base(DataName) { }
		protected TYPES_OF_CONSULTATIONS(PriteTra.Description.IObjectDescription od, PriteTra.Common.Apartment apartment, object pkValue) : base(od, apartment, pkValue) { }
		protected TYPES_OF_CONSULTATIONS(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) { }

		protected override PriteTra.Common.BaseObject KernelGetObject(PriteTra.Description.IObjectDescription od, PriteTra.Common.Apartment apartment, object pkValue)
		{
			return new TYPES_OF_CONSULTATIONS(od, apartment, pkValue);
		}

		protected override PriteTra.Common.BaseObject KernelGetObject()
		{
			return new TYPES_OF_CONSULTATIONS(DataName);
		}

		/// <summary>
		/// Direct casts over Fields; each throws InvalidCastException if the described attribute
		/// uses another field class.
		/// </summary>
		public IntField ID => (IntField)Fields[aID];
		public StringField NAME => (StringField)Fields[aNAME];


		/// <summary>
		/// Without an apartment the global BaseObject store is used, otherwise the apartment's; a
		/// bool argument always binds to this overload rather than to the primary-key one.
		/// </summary>
		public static TYPES_OF_CONSULTATIONS GetInstance(bool isNew = true, PriteTra.Common.Apartment apartment = null)
		{
			if (apartment == null)
				return (TYPES_OF_CONSULTATIONS)BaseObject.GetInstance(_Entity, isNew);
			else
				return (TYPES_OF_CONSULTATIONS)apartment.GetInstance(_Entity, isNew);
		}

		public static TYPES_OF_CONSULTATIONS GetInstance(object primaryKey, PriteTra.Common.Apartment apartment = null)
		{
			if (apartment == null)
				return (TYPES_OF_CONSULTATIONS)BaseObject.GetInstance(_Entity, primaryKey);
			else
				return (TYPES_OF_CONSULTATIONS)apartment.GetInstance(_Entity, primaryKey);
		}
	
		/// <summary>
		/// Base commands are added first so the removals can act on them. Example: in "fromform"
		/// the commands named NewObjectCommandName and DeleteObjectCommandName are removed and
		/// every other base command stays, while any other context keeps the full base set.
		/// </summary>
		public override void DefineCommands(CommandCollection collection, BaseObject bo, string context, CommandsRequestType requestType)
		{
			base.DefineCommands(collection, bo, context, requestType);
			if (context == "fromform")
			{
				collection.RemoveByName(NewObjectCommandName);
				collection.RemoveByName(DeleteObjectCommandName);
			}
		}
	}
}
