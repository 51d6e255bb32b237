/*
 * Defines SERVERS_LINK_LPU, a SERVERS_LINK that keeps the inherited ServersLinkID and SyncServers
 * fields and adds an Organization reference. It follows its base's pattern. The constructors pass
 * "ISZL.SERVERS_LINK_LPU" upward, the KernelGetObject overrides return this subclass, and static
 * GetInstance overloads fetch objects by that name.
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
    public partial class SERVERS_LINK_LPU : SERVERS_LINK
    {
    	public const string pOrganization = @"Organization";
    	
	    /// <summary>
	    /// These hide the base constants with new. Code that reaches them through SERVERS_LINK
	    /// still sees the base entity's values, so the derived type name must be used to get these.
	    /// </summary>
	    public new const string ObjectDescription = @"Связь между сервером и МО";
		public new const string _Entity = @"ISZL.SERVERS_LINK_LPU";
		/// <summary>
		/// Built once from _Entity; the base class declares no such field.
		/// </summary>
		public static readonly DataType DataType = new DataType(_Entity);

		#region Const relation and data objects

		#endregion
		
        #region Ctor & Serialization
        /// <summary>
        /// Passes the derived entity name through the base's protected string constructor.
        /// </summary>
        public SERVERS_LINK_LPU() : 
                base("ISZL.SERVERS_LINK_LPU")
        {
        }
        protected SERVERS_LINK_LPU(string DataName) : 
                base(DataName)
        {
        }
        protected SERVERS_LINK_LPU(IObjectDescription od, Apartment apartment, object pkValue) :
                base(od, apartment, pkValue)
        {
        }

        protected SERVERS_LINK_LPU(SerializationInfo info, StreamingContext context) :
                base(info, context)
        {
        }
        #endregion
		
		#region Kernel Methods
        /// <summary>
        /// Both overrides are needed. The inherited ones would create plain SERVERS_LINK objects,
        /// which cannot be cast to this type in GetInstance.
        /// </summary>
        protected override BaseObject KernelGetObject(IObjectDescription od, Apartment apartment, object pkValue)
        {
            return new SERVERS_LINK_LPU(od, apartment, pkValue);
        }
        protected override BaseObject KernelGetObject()
        {
		    return new SERVERS_LINK_LPU(DataName);
        }
        #endregion
		
		/// <summary>
		/// Same Value-based reference pattern as SyncServers in the base, with a cast to
		/// ORGANIZATION.
		/// </summary>
		public ORGANIZATION Organization { get { return (ORGANIZATION)Fields[pOrganization].Value; } set { Fields[pOrganization].Value = value; } }
		/// <summary>
		/// Static methods are not virtual, so SERVERS_LINK.GetInstance always asks for the base
		/// entity. This version is reached only when called as SERVERS_LINK_LPU.GetInstance.
		/// </summary>
		public static new SERVERS_LINK_LPU GetInstance(bool isNew = true, Apartment apartment = null)
        {
            if (apartment == null)
            {
                return (SERVERS_LINK_LPU)BaseObject.GetInstance(_Entity, isNew);
            }
            else
            {
                return (SERVERS_LINK_LPU)apartment.GetInstance(_Entity, isNew);
            }
        }
        public static new SERVERS_LINK_LPU GetInstance(object primaryKey, Apartment apartment = null)
        {
            if (apartment == null)
            {
				return (SERVERS_LINK_LPU)BaseObject.GetInstance(_Entity, primaryKey);
			}
            else
            {
				return (SERVERS_LINK_LPU)apartment.GetInstance(_Entity, primaryKey);
            }
        }
		#region Methods
        #endregion
		/// <summary>
		/// StepString wrapper for the one field this subclass adds; the inherited wrappers stay on
		/// SERVERS_LINK.
		/// </summary>
		public static readonly StepString sipOrganization = new StepString(pOrganization);
	}
}
