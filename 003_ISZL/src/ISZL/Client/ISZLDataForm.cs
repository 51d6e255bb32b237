/*
 * Applies per-control access rules declared by AccessAttribute on the form's private Control
 * fields. Initialize scans those fields by reflection before base initialization. The scan
 * collects controls tied to a loaded client module and builds one IApplyAccess rule per attribute
 * that names a RuleType. AcceptFilter then sets each control's lock state, and
 * GetRequiredAttributes adds each rule's attribute paths to the base set.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using VCLib.Client;
using VCLib.Common;
using PriteTra;
using PriteTra.UI;
using PriteTra.UI.Interfaces;
using PriteTra.UI.Common;
using PriteTra.Common;
using PriteTra.Domain;
using PriteTra.Expression;
using PriteTra.Common.UI;
using ISZL.Client.DataForms.Access;
using System.Reflection;
using ISZL.Client.DataForms.Access.Attributes;

namespace ISZL.Client
{
	public class ISZLDataForm : VCLibDataForm
	{
		/// <summary>
		/// Only rules already gathered by collectAccess add their accessor's paths; with none, the
		/// base set is returned as is.
		/// </summary>
		public override PathsCollection GetRequiredAttributes(RequiredAttributeContext context)
		{
			var defs = base.GetRequiredAttributes(context);

			foreach (var rule in _rules)
			{
				defs.Add(rule.accnessor.GetRequiredAttributes());
			}

			return defs;
		}
		
		//Набор модулей, к которым привязанны контролы
		private HashSet<Control> _controlsModule = new HashSet<Control>();

		/// <summary>
		/// One entry per AccessAttribute with a RuleType; each accessor is built with the declaring
		/// form as its constructor argument.
		/// </summary>
		private HashSet<(IForm form, Control control, IApplyAccess accnessor)> _rules = new ();
		
		public override void Initialize()
		{
			collectAccess(this);
			base.Initialize();
			AcceptFilter();
		}

		/// <summary>
		/// Three passes in order: lock every ruled control, unlock module-bound controls, then
		/// relock where AcceptAccess or the form's access function returns true. A ruled control
		/// outside the module set stays locked.
		/// </summary>
		protected void AcceptFilter()
		{
			foreach (var rule in _rules)
			{
				selectForceReadOnly(true, rule.control);
			}

			foreach (var ctrl in _controlsModule)
			{
				selectForceReadOnly(false, ctrl);
			}	
			
			foreach (var rule in _rules)
			{
				var acceptRule = rule.accnessor.AcceptAccess();

				var permission = false;
				// The form's function is used only when the form implements
				// IProvideAccessFunctions and has an entry for this control; otherwise permission
				// stays false.
				if(rule.form is IProvideAccessFunctions provider && provider.AccessFunctions.TryGetValue(rule.control, out var perm))
				{
					permission = perm(rule.control);
				}

				if(acceptRule || permission)
				{
					selectForceReadOnly(true, rule.control);
				}
			}
		}

		private void collectAccess(IForm form)
		{
			var fields = form.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance);
			
			foreach (var field in fields)
			{
				if (field.GetValue(form) is Control control)
				{
					var attrs = field.GetCustomAttributes<AccessAttribute>(false);

					foreach (var att in attrs)
					{
						// With the supervisor module loaded, every attributed control joins the
						// module set. Otherwise a control joins only when a listed module is
						// registered as an IClientModule and loaded, and the first match ends the
						// search.
						if (SupervisorClientModule.IsLoaded)
						{
							_controlsModule.Add(control);
						}
						else
						{
							
							foreach (var module in att.ClientModuleNames)
							{
								var key = new ComponentKey(att.SchemaName, module);
								
								if(PriteTra.Common.Starter.CurrentStarter.TryGetComponentInfo(key, out var info) && 
								   info.Component is PriteTra.IClientModule)
								{
									if (SupervisorClientModule.IsLoaded || 
									    PriteTra.Client.ClientModules.ClientModulesProcessor.IsModuleLoaded(key))
									{
										_controlsModule.Add(control);
										break;
									}
								}
							}
						}

						if (att.RuleType != null)
						{
							var accessor = (IApplyAccess)Activator.CreateInstance(att.RuleType, form);
							_rules.Add((form, control, accessor));
						}
					}
				}
			}
		}

		/// <summary>
		/// Data controls take ForceReadOnly and refresh when they are IDataControl; other controls
		/// are disabled instead.
		/// </summary>
		private void selectForceReadOnly(bool isForceReadOnly, Control control)
		{
			if (control is IDataControlProperties dataControl)
			{
				dataControl.ForceReadOnly = isForceReadOnly;

				if (dataControl is IDataControl)
					((IDataControl)dataControl).RefreshData();
			}
			else
			{
				control.Enabled = !isForceReadOnly;
			}	
		}
	}
}
