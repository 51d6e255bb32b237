/*
 * Adds three parameters describing the current user's organization (its ID, code and type) to the
 * client's parameter set. GetAccessibleParams advertises them, with their data types, on top of
 * the base list. OnStart stores their values as constant operands under the same names. The shared
 * StepString fields keep the advertised names and the stored keys identical. Values are read from
 * the current user in LocalConfiguration, so with no user the ID and code are null.
 */
using System;
using System.Security.Principal;
using System.Collections.Generic;

using PriteTra.ClientInfrastructure;
using PriteTra.Client.Holders;

using PriteTra.Common;
using PriteTra.Common.Holders;
using PriteTra.Expression;

using ZENDEZO.Entities;

namespace ZENDEZO.Client
{
	/// <summary>
	/// Класс представляет доступные на клиенте параметры для системы.
	/// </summary>
	public class ParametersHolder : PriteTra.Client.Holders.ParameterHolder
	{
		/// <summary>
		/// The Name of each of these is the key used both in the parameter descriptions and in
		/// SetLocalParameter.
		/// </summary>
		public static readonly StepString StepCurrentOrganization = new StepString("CURRENT_ORGANIZATION");
		public static readonly StepString StepCurrentOrganizationCode = new StepString("CURRENT_ORGANIZATION_CODE");
		public static readonly StepString StepCurrentOrganizationType = new StepString("CURRENT_ORGANIZATION_TYPE");

		public override List<PriteTra.Common.Holders.ParametersHolder.ParamDescription> GetAccessibleParams(string user, string context)
		{
			// The base list is extended and returned, so the three organization entries come after
			// whatever the base supplies.
			List<PriteTra.Common.Holders.ParametersHolder.ParamDescription> requiredParameterList = base.GetAccessibleParams(user, context);
			requiredParameterList.Add(new PriteTra.Common.Holders.ParametersHolder.ParamDescription(StepCurrentOrganization.Name, "Организация пользователя (ID)", DataType.Guid, null));
			requiredParameterList.Add(new PriteTra.Common.Holders.ParametersHolder.ParamDescription(StepCurrentOrganizationCode.Name, "Организация пользователя (Код)", DataType.String, null));
			requiredParameterList.Add(new PriteTra.Common.Holders.ParametersHolder.ParamDescription(StepCurrentOrganizationType.Name, "Организация пользователя (Тип)", DataType.String, null));
			return requiredParameterList;
		}

		protected override void OnStart(Dictionary<string, object> data)
		{
			// The base start runs first. The three values are then read once and wrapped as
			// constants, fixing them at their values at start.
			base.OnStart(data);
			SetLocalParameter(StepCurrentOrganization.Name, new ConstOperand(this.OrganizationID));
			SetLocalParameter(StepCurrentOrganizationCode.Name, new ConstOperand(this.OrganizationCode));
			// With no current user the type falls back to OrganizationType.OTHER, so the string
			// value is "OTHER" rather than null.
			SetLocalParameter(StepCurrentOrganizationType.Name, new ConstOperand(this.OrganizationType.ToString()));
		}

		/// <summary>
		/// Null when there is no current user, because of the null-conditional access.
		/// </summary>
		public Guid? OrganizationID
		{
			get { return LocalConfiguration.CurrentUser?.OrganizationID; }
		}

		public string OrganizationCode
		{
			get { return LocalConfiguration.CurrentUser?.OrganizationCode; }
		}

		public OrganizationType OrganizationType
		{
			get { return LocalConfiguration.CurrentUser?.OrganizationType ?? OrganizationType.OTHER; }
		}
	}
}
