using VCLib.Entities;
using PriteTra.Common;
using PriteTra.Description;
using System;

using System.Runtime.Serialization;

namespace ZENDEZO.Entities
{
	/// <summary>
	/// Class type designed to work with data from the ZENDEZO database.
	/// Inherits from VCLibDataObject since the root object for the hierarchy of objects for VCLIB is VCLibDataObject. This must be explicitly specified in the SerializableTypeName.
	/// </summary>
	[Serializable]
	public class ZENDEZODataObject : VCLibDataObject
	{
		/// <summary>
		/// Constructor
		/// <param name="DataName">Имя объекта для типа</param>
		/// </summary>
		protected ZENDEZODataObject(string DataName) : 
				base(DataName)
		{
		}
		/// <summary>
		/// Constructor for instances loaded by description, apartment and primary key.
		/// </summary>
		protected ZENDEZODataObject(PriteTra.Description.IObjectDescription od, PriteTra.Common.Apartment apartment, object pkValue) : 
				base(od, apartment, pkValue)
		{
		}
		/// <summary>
		/// Serialization constructor that subclasses chain to.
		/// </summary>
		protected ZENDEZODataObject(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : 
				base(info, context)
		{
		}
	}
}
