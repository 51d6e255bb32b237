/*
 * Defines a file record derived from FILE that adds one reference back to its RECOMMENDATION, held
 * in the Recommendation field and reached by the sipRecommendation path step. Objects come from
 * the static GetInstance factories, and the framework builds the concrete type through the
 * KernelGetObject hooks.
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


using VCLib.Entities;

namespace ISZL.Entities
{
	[Serializable]  public class RECOMMENDATION_FILE : FILE
	{
		/// <summary>
		/// Reference name; the Recommendation property below reads and writes the owning record
		/// through this field, and its getter cast throws if the field holds another type.
		/// </summary>
		public const string pRecommendation = "Recommendation";

		public static readonly PriteTra.Expression.StepString sipRecommendation = new PriteTra.Expression.StepString(pRecommendation);

		public new const string ObjectDescription = "Файл рекомендации";
		public new const string _Entity = "ISZL.RECOMMENDATION_FILE";

		public RECOMMENDATION_FILE() : base(_Entity) { }
		protected RECOMMENDATION_FILE(string DataName) : base(DataName) { }
		protected RECOMMENDATION_FILE(PriteTra.Description.IObjectDescription od, PriteTra.Common.Apartment apartment, object pkValue) : base(od, apartment, pkValue) { }
		protected RECOMMENDATION_FILE(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) { }

		/// <summary>
		/// Construction hooks overridden so that objects loaded or copied come back as
		/// RECOMMENDATION_FILE rather than the FILE base.
		/// </summary>
		protected override PriteTra.Common.BaseObject KernelGetObject(PriteTra.Description.IObjectDescription od, PriteTra.Common.Apartment apartment, object pkValue)
		{
			return new RECOMMENDATION_FILE(od, apartment, pkValue);
		}

		protected override PriteTra.Common.BaseObject KernelGetObject()
		{
			return new RECOMMENDATION_FILE(DataName);
		}

		public RECOMMENDATION Recommendation
		{
			get { return (RECOMMENDATION)Fields[pRecommendation].Value; }
			set { Fields[pRecommendation].Value = value; }
		}
	
		/// <summary>
		/// Without an apartment the global BaseObject store is used, otherwise the given
		/// apartment's; a bool argument always binds to this overload rather than being taken as a
		/// key.
		/// </summary>
		public static RECOMMENDATION_FILE GetInstance(bool isNew = true, PriteTra.Common.Apartment apartment = null)
		{
			if (apartment == null)
				return (RECOMMENDATION_FILE)BaseObject.GetInstance(_Entity, isNew);
			else
				return (RECOMMENDATION_FILE)apartment.GetInstance(_Entity, isNew);
		}

		public static RECOMMENDATION_FILE GetInstance(object primaryKey, PriteTra.Common.Apartment apartment = null)
		{
			if (apartment == null)
				return (RECOMMENDATION_FILE)BaseObject.GetInstance(_Entity, primaryKey);
			else
				return (RECOMMENDATION_FILE)apartment.GetInstance(_Entity, primaryKey);
		}
	}
}
