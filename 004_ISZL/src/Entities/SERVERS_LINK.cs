/*
 * Defines the SERVERS_LINK entity, whose values live in the inherited Fields collection and are
 * reached through accessors keyed by string constants. Callers obtain instances through the static
 * GetInstance overloads, which ask BaseObject or a given Apartment for the entity named
 * "ISZL.SERVERS_LINK". The KernelGetObject overrides create the concrete objects. The SyncServers
 * reference ties each link to one SYNC_SERVERS record.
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
    public class SERVERS_LINK : ISZLDataObject
    {
		/// <summary>
		/// Keys into Fields. The accessors and the StepString fields below all go through these
		/// constants, so each one must agree with the entity's field name.
		/// </summary>
		public const string aServersLinkID = @"ServersLinkID";
		public const string pSyncServers = @"SyncServers";
    	
	    public const string ObjectDescription = @"Связь сервера с обьектом";
		public const string _Entity = @"ISZL.SERVERS_LINK";

		#region Const relation and data objects

		#endregion
		
        #region Ctor & Serialization
        public SERVERS_LINK() : 
                base("ISZL.SERVERS_LINK")
        {
        }
        /// <summary>
        /// Lets subclasses such as SERVERS_LINK_LPU pass their own entity name, so their objects
        /// are created under that name instead of ISZL.SERVERS_LINK.
        /// </summary>
        protected SERVERS_LINK(string DataName) : 
                base(DataName)
        {
        }
        protected SERVERS_LINK(IObjectDescription od, Apartment apartment, object pkValue) :
                base(od, apartment, pkValue)
        {
        }

        /// <summary>
        /// Deserialization constructor for this [Serializable] type; it only forwards to the base.
        /// </summary>
        protected SERVERS_LINK(SerializationInfo info, StreamingContext context) :
                base(info, context)
        {
        }
        #endregion
		
		#region Kernel Methods
        protected override BaseObject KernelGetObject(IObjectDescription od, Apartment apartment, object pkValue)
        {
            return new SERVERS_LINK(od, apartment, pkValue);
        }
        /// <summary>
        /// Uses the current DataName rather than _Entity, so the new object carries the same entity
        /// name as this one.
        /// </summary>
        protected override BaseObject KernelGetObject()
        {
		    return new SERVERS_LINK(DataName);
        }
        #endregion
		
		public GuidField ServersLinkID { get { return (GuidField)Fields[aServersLinkID]; } }
		/// <summary>
		/// Reads and writes the referenced object through the field's Value. A null Value casts to
		/// null, while a Value of another type throws InvalidCastException.
		/// </summary>
		public SYNC_SERVERS SyncServers { get { return (SYNC_SERVERS)Fields[pSyncServers].Value; } set { Fields[pSyncServers].Value = value; } }
		/// <summary>
		/// Chosen when no key is passed: GetInstance() means isNew = true with no apartment.
		/// GetInstance(someGuid) binds to the object overload below instead, because a Guid cannot
		/// convert to bool.
		/// </summary>
		public static SERVERS_LINK GetInstance(bool isNew = true, Apartment apartment = null)
        {
            // A null apartment falls back to the static BaseObject lookup; otherwise the apartment
            // resolves the entity itself.
            if (apartment == null)
            {
                return (SERVERS_LINK)BaseObject.GetInstance(_Entity, isNew);
            }
            else
            {
                return (SERVERS_LINK)apartment.GetInstance(_Entity, isNew);
            }
        }
        public static SERVERS_LINK GetInstance(object primaryKey, Apartment apartment = null)
        {
            if (apartment == null)
            {
				return (SERVERS_LINK)BaseObject.GetInstance(_Entity, primaryKey);
			}
            else
            {
				return (SERVERS_LINK)apartment.GetInstance(_Entity, primaryKey);
            }
        }
		#region Methods

        #endregion

		/// <summary>
		/// StepString wrappers over the same name constants, created once when the type is
		/// initialised.
		/// </summary>
		public static readonly StepString siaServersLinkID = new StepString(aServersLinkID);
		public static readonly StepString sipSyncServers = new StepString(pSyncServers);
	}
}
