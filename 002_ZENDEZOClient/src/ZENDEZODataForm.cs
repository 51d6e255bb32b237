/*
 * Base class for the schema's data forms, such as AppealTypeForm. It adds only a constructor that
 * calls VCLibDataForm's parameterless one.
 */
using PriteTra.ClientInfrastructure;
using PriteTra.UI;
using PriteTra.WinForms;
using PriteTra.Common;
using PriteTra.RemoteCall;
using PriteTra.UI.Common;
using PriteTra.Expression;

using VCLib.Client;
using ZENDEZO.Entities;

namespace ZENDEZO.Client
{
	public class ZENDEZODataForm : VCLibDataForm
	{
		public ZENDEZODataForm()
			: base()
		{
		}
	}
}
