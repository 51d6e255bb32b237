using System;
using System.Runtime.Serialization;
using PriteTra.Description;
using PriteTra.Common;
using VCLib.Entities;

namespace RENNEDOR.Entities
{
	/// <summary>
	///  Базовый объект сущностей RENNEDOR
	/// </summary>
	[Serializable]
	public class RENNEDORDataObject : VCLibDataObject
	{
		/// <summary>
		/// All constructors are protected, so only subclasses create instances, passing their names
		/// or descriptions on.
		/// </summary>
		protected RENNEDORDataObject(string DataName)
			: base(DataName)
		{}

		protected RENNEDORDataObject(IObjectDescription od, Apartment apartment, object pkValue)
			: base(od, apartment, pkValue)
		{}

		protected RENNEDORDataObject(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{}
	}
}
