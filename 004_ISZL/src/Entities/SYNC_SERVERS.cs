/*
 * Defines the SYNC_SERVERS entity: a record keyed by a Guid, with a server name, an application
 * id, two choice fields and a ServersLinks child list. That list, together with the SyncServers
 * reference typed SYNC_SERVERS on SERVERS_LINK, models the two sides of the server-to-link
 * relation; SERVERS_LINK_LPU narrows a link to an organisation. Instances come from the static
 * GetInstance overloads under the name "ISZL.SYNC_SERVERS", and KernelGetObject creates the
 * concrete objects.
 */
using System;
using PriteTra;
using PriteTra.Common;
using PriteTra.Common.Fields;
using PriteTra.Common.Collections;
using PriteTra.Expression;
using PriteTra.Logic;
using PriteTra.Description;
using System.Runtime.Serialization;
using System.Security;
using System.Security.Permissions;

namespace ISZL.Entities
{
    [Serializable()]
    public partial class SYNC_SERVERS : ISZLDataObject
    {
		/// <summary>
		/// Keys into Fields, including the child list name. Each must match the entity's field name
		/// for the accessors below to find it.
		/// </summary>
		public const string aSyncServersID = @"SyncServersID";
		public const string aServerName = @"ServerName";
		public const string aAppID = @"AppID";
		public const string chType = @"Type";
		public const string chServerType = @"ServerType";
    	public const string cServersLinks = @"ServersLinks";
    	
	    public const string ObjectDescription = @"Сервера синхронизации";
		public const string _Entity = @"ISZL.SYNC_SERVERS";
		/// <summary>
		/// Built once from _Entity when the type is initialised.
		/// </summary>
		public static readonly DataType DataType = new DataType(_Entity);

		#region Const relation and data objects

		#endregion
		
        #region Ctor & Serialization
        public SYNC_SERVERS() : 
                base("ISZL.SYNC_SERVERS")
        {
        }
        protected SYNC_SERVERS(string DataName) : 
                base(DataName)
        {
        }
        /// <summary>
        /// Used by KernelGetObject to build an object bound to a description, an apartment and a
        /// key value.
        /// </summary>
        protected SYNC_SERVERS(IObjectDescription od, Apartment apartment, object pkValue) :
                base(od, apartment, pkValue)
        {
        }

        protected SYNC_SERVERS(SerializationInfo info, StreamingContext context) :
                base(info, context)
        {
        }
        #endregion
		
		#region Kernel Methods
        protected override BaseObject KernelGetObject(IObjectDescription od, Apartment apartment, object pkValue)
        {
            return new SYNC_SERVERS(od, apartment, pkValue);
        }
        protected override BaseObject KernelGetObject()
        {
		    return new SYNC_SERVERS(DataName);
        }
        #endregion
		
		/// <summary>
		/// Typed accessors; each casts the field found under its constant, and a mismatched kind
		/// throws InvalidCastException.
		/// </summary>
		public GuidField SyncServersID { get { return (GuidField)Fields[aSyncServersID]; } }
		public StringField ServerName { get { return (StringField)Fields[aServerName]; } }
		public StringField AppID { get { return (StringField)Fields[aAppID]; } }
		public ChoiceField Type { get { return (ChoiceField)Fields[chType]; } }
		public ChoiceField ServerType { get { return (ChoiceField)Fields[chServerType]; } }
		/// <summary>
		/// Returned as the field itself with no setter, so callers change the list's contents
		/// instead of replacing it.
		/// </summary>
		public ChildList ServersLinks { get { return (ChildList)Fields[cServersLinks]; } }
		/// <summary>
		/// Passing a bool, or nothing, binds here; with isNew = true and no apartment the request
		/// goes to BaseObject.
		/// </summary>
		public static SYNC_SERVERS GetInstance(bool isNew = true, Apartment apartment = null)
        {
            if (apartment == null)
            {
                return (SYNC_SERVERS)BaseObject.GetInstance(_Entity, isNew);
            }
            else
            {
                return (SYNC_SERVERS)apartment.GetInstance(_Entity, isNew);
            }
        }
        /// <summary>
        /// primaryKey is typed object, so any key value boxes into it, while a bool argument binds
        /// to the overload above.
        /// </summary>
        public static SYNC_SERVERS GetInstance(object primaryKey, Apartment apartment = null)
        {
            if (apartment == null)
            {
				return (SYNC_SERVERS)BaseObject.GetInstance(_Entity, primaryKey);
			}
            else
            {
				return (SYNC_SERVERS)apartment.GetInstance(_Entity, primaryKey);
            }
        }
		#region Methods
        #endregion
		/// <summary>
		/// Named options 0 to 2 for ServerType. Nothing ties them to the field at compile time, so
		/// they must be kept in step with its choices by hand.
		/// </summary>
		public static class _ServerType
		{
			public const int _0 = 0;
			public const int _1 = 1;
			public const int _2 = 2;
		}

		/// <summary>
		/// Named options 0 and 1 for the Type choice field.
		/// </summary>
		public static class _Type
		{
			public const int _0 = 0;
			public const int _1 = 1;
		}

		/// <summary>
		/// StepString wrappers over every name constant, including the child list.
		/// </summary>
		public static readonly StepString siaSyncServersID = new StepString(aSyncServersID);
		public static readonly StepString siaServerName = new StepString(aServerName);
		public static readonly StepString siaAppID = new StepString(aAppID);
		public static readonly StepString sichType = new StepString(chType);
		public static readonly StepString sichServerType = new StepString(chServerType);
		public static readonly StepString sicServersLinks = new StepString(cServersLinks);
	}
}
