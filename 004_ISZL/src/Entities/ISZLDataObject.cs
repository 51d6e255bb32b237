/*
 * Common base class for ISZL data objects. Its three protected constructors pass a data name, a
 * description with apartment and key, or serialization data straight to VCLibDataObject and add no
 * state of their own.
 */
using System;
using System.Runtime.Serialization;
using PriteTra.Description;
using PriteTra.Common;
using VCLib.Entities;

namespace ISZL.Entities
{
	/// <summary>
	///  Типовая доработка ISZLDataObject
	/// </summary>
	[Serializable]
	public class ISZLDataObject:VCLibDataObject
	{

		protected ISZLDataObject(string DataName)
			: base(DataName)
		{}

		protected ISZLDataObject(IObjectDescription od, Apartment apartment, object pkValue)			:
			base(od, apartment, pkValue)
		{}


		protected ISZLDataObject(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{}
	}
}
