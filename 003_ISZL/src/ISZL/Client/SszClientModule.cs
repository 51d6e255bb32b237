/*
 * Registers the client-side entry points for insured persons, medical care cases and informing
 * records. At initialization it works out an access level from which other modules are loaded and
 * whether the local configuration names an MO or SMO. It then adds three list commands under one
 * menu group, each with a hidden filter and an MO/SMO fast filter tuned by that level. The hidden
 * filters are built in sequence through one shared lexem variable, so each list's filter depends
 * on the shape the previous list left behind. Opening an SSZ_INFORM object is routed through
 * Prepare to a modal form.
 */
using PriteTra;
using PriteTra.Client.ClientModules;
using PriteTra.Common;
using PriteTra.Common.UI;
using PriteTra.Description;
using PriteTra.Expression;
using PriteTra.Processes.UI;
using PriteTra.Report;
using PriteTra.UI.Common;
using ISZL.Client;
using ISZL.Client.CustomControls.FilterControls;
using ISZL.Entities;
using ISZL.Expression;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using VCLib.Client;
using VCLib.Common;
using VCLib.Common.UI;
using VCLib.Extensions.BaseObject;
using MessageBoxButtons = System.Windows.Forms.MessageBoxButtons;

namespace ISZL.Client;

internal class SszClientModule : ClientModuleBase, ILoadableClientModule, IClientModule
{
    #region Свойства

    /// <summary>
    /// Other code checks whether this module is loaded by this key, through IsLoaded.
    /// </summary>
    public static ComponentKey Key = new ComponentKey( "ISZL",  "SszClientModule" );

    /// <summary>
    /// Set once in InitializeModule before any filter control is tuned, because
    /// MoSmoFilterControlAccessTune reads it.
    /// </summary>
    private SszClientModuleAccess _access;

    #endregion

    #region Методы

    public static bool IsLoaded() => ClientModulesProcessor.IsModuleLoaded( Key );

    /// <inheritdoc />
    public override IList<ComponentKey> GetReferences()
    {
        IList<ComponentKey> result = base.GetReferences();

        // The fund module is added as a reference on top of the base list; only its component name
        // comes from FondClientModule.Key, and the component group is fixed to "ISZL".
        result.Add( new ComponentKey( "ISZL",  FondClientModule.Key.ComponentName ) );

        return result;
    }

    public bool CanLoad()
    {
        return true;
    }

    /// <inheritdoc />
    public override List<ProcessKey> GetProcessKeys()
    {
        List<ProcessKey> result = base.GetProcessKeys();

        // Registering open-form for SSZ_INFORM is what routes those objects into Prepare below.
        result.Add( new ProcessKey( Process.COMMAND_OPEN_FORM,  SSZ_INFORM.EntityName ) );

        return result;
    }

    public const string Context = "Ssz";

    /// <inheritdoc />
    public override void InitializeModule( CommandCollection commands,  Hashtable features )
    {
        // Each local value is matched to its F003_MO or F002_SMO counterpart by display name; when
        // no local value is configured, the ?. operator leaves null.
        F003_MO localConfMo = LocalConfiguration.Mo?.GetTheSame<F003_MO>( new PathsCollection( new Path( BaseObject.SSDisplayName ) ) );
        F002_SMO localConfSmo = LocalConfiguration.Smo?.GetTheSame<F002_SMO>( new PathsCollection( new Path( BaseObject.SSDisplayName ) ) );

        // Full access applies when the administrator or fund module is loaded, whatever the local
        // settings are. Limited access, with a warning box, applies when neither MO nor SMO is
        // configured. Otherwise access is Normal, which can still carry one null value into the
        // filter controls.
        if ( AdministratorClientModule.IsLoaded() || FondClientModule.IsLoaded() )
            _access = SszClientModuleAccess.Full;
        else if ( localConfMo == null && localConfSmo == null )
        {
            MessageBox.Show( "У пользователя не установлена МО и СМО. Доступ к сущностям Модуля ССЗ ограничен - просмотр только ЗЛ без МО и СМО.",  "Модуль ССЗ",  MessageBoxButtons.OK,  System.Windows.Forms.MessageBoxIcon.Warning );

            _access = SszClientModuleAccess.Limited;
        }
        else
            _access = SszClientModuleAccess.Normal;

        CommandCollection resultCmdCollection = commands.GetCollection( "Модуль ССЗ" );

        // Shared by the three blocks below and reassigned in each one; each block tests what the
        // previous block stored, so the blocks must stay in this order.
        ILexem queryLexem;

        {
            StandardListFormParameters ssz0 = new StandardListFormParameters
                                              {
                                                  Caption = "Застрахованные",
                                                  Entity = INSURED.EntityName,
                                                  StyleType =  FormParameters.STYLE_TYPE_COLOR_TYPE,
                                                  Context = Context,
                                                  SaveListState = false,
                                                  MultiSelect = true
                                              };

            IAttributeDescription sszFirstDateAttrDesc = BaseObject.GetAttributeDescription( INSURED.EntityName,  new Path( INSURED.siaSszFirstDate ) );

            // When the first-SSZ-date attribute is mapped as a computed query, its
            // exists-condition is reused inside a Method, with the insured ID and today's date as
            // arguments. Otherwise a plain criterion compares the stored attribute with null.
            if ( sszFirstDateAttrDesc.MappingInfo.Lexem is QueryValue firstDateAttrQuery )
            {
                queryLexem = new Method( new LexemList( new ILexem[] { new CriterionExists( firstDateAttrQuery.EntityName,  firstDateAttrQuery.Condition ),  new Path( INSURED.siaInsuredID ),  new ConstOperand( LocalConfiguration.GetDateTime().Date ) } ) );
            }
            else
            {
                queryLexem = new Criterion( new Path( INSURED.siaSszFirstDate ),  new ConstOperand( null ),  true );
            }

            ssz0.HiddenFilterLexem = new Criteria() { queryLexem };

            // The fast filter reaches MO and SMO through the insured's actual attachment and
            // policy record; its selection lists offer only F003/F002 rows marked local.
            CommonMoSmoFilterControl moSmoFilterControl = new() { MoLexem = new Path( INSURED.sipActualMoAttachment,  MO_ATTACHMENT.sipMo,  MO.sipF003Mo ),  SmoLexem = new Path( INSURED.sipActualInsuredPolicyRecord,  INSURED_POLICY_RECORD.sipSmo,  SMO.sipF_002_Smo ),  MoSelectHiddenFilter = new Criterion( new Path( F003_MO.siaLocal ),  new ConstOperand( true ) ),  SmoSelectHiddenFilter = new Criterion( new Path( F002_SMO.siaLocal ),  new ConstOperand( true ) ),  MoName = "МО прикрепления" };

            // Used only under Limited access, where these become permanent criteria comparing the
            // MO code and the SMO code with null.
            Lexem moPermanentLexem = new Criterion( new Path( INSURED.sipActualMoAttachment,  MO_ATTACHMENT.sipMo,  MO.sipF003Mo,  F003_MO.siaMCOD ),  new ConstOperand( null ) );
            Lexem smoPermanentLexem = new Criterion( new Path( INSURED.sipActualInsuredPolicyRecord,  INSURED_POLICY_RECORD.sipSmo,  SMO.sipF_002_Smo,  F002_SMO.siaSMOCOD ),  new ConstOperand( null ) );

            this.MoSmoFilterControlAccessTune( moSmoFilterControl,  moPermanentLexem,  smoPermanentLexem,  localConfMo,  localConfSmo );

            ssz0.FilterControls = new List<IFastFilterControl> { moSmoFilterControl };

            resultCmdCollection.Add( RootCommand.CreateForAction( ProcessCommand.CreateOpenListCommand( ssz0 ) ) );
        }

        {
            StandardListFormParameters ssz1 = new StandardListFormParameters { Caption = "Случаи оказания МП",  Entity = SCHET_SLUCH.EntityName,  StyleType = FormParameters.STYLE_TYPE_COLOR_TYPE,  Context = Context,  SaveListState = false,  MultiSelect = true };

            Criteria ssz1HiddenFilterLexem = new Criteria();

            // When the insured list used the Method form, its exists-condition is reused here,
            // taking the case's insured ID and the case start date DATE_1 instead of today's date.
            if ( queryLexem is Method method0 && method0.Lexem is CriterionExists criterionExists0 )
            {
                queryLexem = new Method( new LexemList( new ILexem[] { criterionExists0,  new Path( SCHET_SLUCH.sipSchetZap,  SCHET_ZAP.sipInsured,  INSURED.siaInsuredID ),  SCHET_SLUCH.siaDATE_1 } ) );
            }
            else
            {
                // The fallback is an exists-subquery tied to the outer case through
                // OwnerQueryLevel = 1. It looks for another case of the same insured with IDUMP
                // equal to 1, an earlier DATE_1, and a diagnosis in the "Модуль ССЗ" MKB named
                // range.
                CriterionExists criterionExists = new CriterionExists { EntityName = SCHET_SLUCH.EntityName,  Condition = new Criteria { new Criterion( new Path( SCHET_SLUCH.sipSchetZap,  SCHET_ZAP.sipInsured,  INSURED.siaInsuredID ),  new Path( SCHET_SLUCH.sipSchetZap,  SCHET_ZAP.sipInsured,  INSURED.siaInsuredID ) { OwnerQueryLevel = 1 } ),  new Criterion( new Path( SCHET_SLUCH.sipSchetZap,  SCHET_ZAP.silSchetSluchAccomplished,  SCHET_SLUCH_ACCOMPLISHED.sipUSL_OK,  V006_MEDICAL_TERMS.siaIDUMP ),  new ConstOperand( 1 ) ),  new Criterion( new Path( SCHET_SLUCH.siaDATE_1 ),  new Path( SCHET_SLUCH.siaDATE_1 ) { OwnerQueryLevel = 1 },  CriterionOperator.Less ),  new IsInMkbNamedRange( new Path( SCHET_SLUCH.siaDS1 ),  "Модуль ССЗ" ) } };

                queryLexem = criterionExists;
            }

            ssz1HiddenFilterLexem.Add( queryLexem );

            // Whichever branch ran above, the listed case itself must also have its main diagnosis
            // DS1 in that range.
            ssz1HiddenFilterLexem.Add( new IsInMkbNamedRange( new Path( SCHET_SLUCH.siaDS1 ),  "Модуль ССЗ" ) );

            ssz1.HiddenFilterLexem = ssz1HiddenFilterLexem;

            CommonMoSmoFilterControl moSmoFilterControl = new CommonMoSmoFilterControl { MoLexem = new Path( SCHET_SLUCH.sipSchetZap,  SCHET_ZAP.sipInsured,  INSURED.sipActualMoAttachment,  MO_ATTACHMENT.sipMo,  MO.sipF003Mo ),  SmoLexem = new Path( SCHET_SLUCH.sipSchetZap,  SCHET_ZAP.sipInsured,  INSURED.sipActualInsuredPolicyRecord,  INSURED_POLICY_RECORD.sipSmo,  SMO.sipF_002_Smo ),  MoSelectHiddenFilter = new Criterion( new Path( F003_MO.siaLocal ),  new ConstOperand( true ) ),  SmoSelectHiddenFilter = new Criterion( new Path( F002_SMO.siaLocal ),  new ConstOperand( true ) ),  MoName = "МО прикрепления" };

            // Unlike the insured list, these limited-access criteria compare the MO and SMO
            // references themselves with null, not their codes.
            Lexem moPermanentLexem = new Criterion( new Path( SCHET_SLUCH.sipSchetZap,  SCHET_ZAP.sipInsured,  INSURED.sipActualMoAttachment,  MO_ATTACHMENT.sipMo,  MO.sipF003Mo ),  new ConstOperand( null ) );
            Lexem smoPermanentLexem = new Criterion( new Path( SCHET_SLUCH.sipSchetZap,  SCHET_ZAP.sipInsured,  INSURED.sipActualInsuredPolicyRecord,  INSURED_POLICY_RECORD.sipSmo,  SMO.sipF_002_Smo ),  new ConstOperand( null ) );

            this.MoSmoFilterControlAccessTune( moSmoFilterControl,  moPermanentLexem,  smoPermanentLexem,  localConfMo,  localConfSmo );

            ssz1.FilterControls = new List<IFastFilterControl> { moSmoFilterControl };

            resultCmdCollection.Add( RootCommand.CreateForAction( ProcessCommand.CreateOpenListCommand( ssz1 ) ) );
        }

        {
            StandardListFormParameters ssz3 = new StandardListFormParameters { Caption = "Информирование",  Entity = SSZ_INFORM.EntityName,  StyleType = FormParameters.STYLE_TYPE_COLOR_TYPE,  Context = Context,  SaveListState = false,  MultiSelect = true };

            {
                Criteria ssz3Filter = new Criteria();

                // This tests the lexem stored by the cases block, not the insured block, so the
                // branch taken there decides the branch taken here.
                if ( queryLexem is Method method0 && method0.Lexem is CriterionExists criterionExists0 )
                {
                    queryLexem = new Method( new LexemList( new ILexem[] { criterionExists0,  new Path( SSZ_INFORM.sipInsured,  INSURED.siaInsuredID ),  new ConstOperand( LocalConfiguration.GetDateTime().Date ) } ) );
                }
                else
                {
                    // The fallback reaches the insured's first-SSZ-date attribute through the
                    // informing record's insured link.
                    queryLexem = new Criterion( new Path( SSZ_INFORM.sipInsured,  INSURED.siaSszFirstDate ),  new ConstOperand( null ),  true );
                }

                ssz3Filter.Add( queryLexem );

                ssz3.HiddenFilterLexem = ssz3Filter;
            }

            // The SMO is read directly from the informing record rather than from the insured's
            // policy, matching the Smo that Prepare sets on new records.
            CommonMoSmoFilterControl moSmoFilterControl = new CommonMoSmoFilterControl { MoLexem = new Path( SSZ_INFORM.sipInsured,  INSURED.sipActualMoAttachment,  MO_ATTACHMENT.sipMo,  MO.sipF003Mo ),  SmoLexem = new Path( SSZ_INFORM.sipSmo ),  MoSelectHiddenFilter = new Criterion( new Path( F003_MO.siaLocal ),  new ConstOperand( true ) ),  SmoSelectHiddenFilter = new Criterion( new Path( F002_SMO.siaLocal ),  new ConstOperand( true ) ),  MoName = "МО прикрепления" };

            Lexem moPermanentLexem = new Criterion( new Path( SSZ_INFORM.sipInsured,  INSURED.sipActualMoAttachment,  MO_ATTACHMENT.sipMo,  MO.sipF003Mo ),  new ConstOperand( null ) );
            Lexem smoPermanentLexem = new Criterion( new Path( SSZ_INFORM.sipSmo ),  new ConstOperand( null ) );

            this.MoSmoFilterControlAccessTune( moSmoFilterControl,  moPermanentLexem,  smoPermanentLexem,  localConfMo,  localConfSmo );

            ssz3.FilterControls = new List<IFastFilterControl> { moSmoFilterControl };

            resultCmdCollection.Add( RootCommand.CreateForAction( ProcessCommand.CreateOpenListCommand( ssz3 ) ) );
        }
    }

    /// <summary>
    /// Full access has no case, so the control gets no preset values and no permanent criteria.
    /// Normal access presets the selections to the local MO and SMO. Limited access fixes the
    /// criteria passed in.
    /// </summary>
    private void MoSmoFilterControlAccessTune( CommonMoSmoFilterControl moSmoFilterControl,  Lexem moPermanentLexem,  Lexem smoPermanentLexem,  F003_MO localConfMo,  F002_SMO localConfSmo )
    {
        switch ( this._access )
        {
            case SszClientModuleAccess.Normal:
                moSmoFilterControl.Mo = localConfMo;
                moSmoFilterControl.Smo = localConfSmo;
                break;

            case SszClientModuleAccess.Limited:
                moSmoFilterControl.MoPermanentLexem = moPermanentLexem;
                moSmoFilterControl.SmoPermanentLexem = smoPermanentLexem;
                break;
        }
    }

    /// <inheritdoc />
    public override void Prepare( Process process,  ProcessOutput processOutput )
    {
        base.Prepare( process,  processOutput );

        switch ( process.Name )
        {
            case Process.COMMAND_OPEN_FORM:
            {
                // bo is null when the process object is not a BaseObject; switching on null then
                // matches no case, so no form is added.
                string context = process.GetParameter( FormParameters.CONTEXT ) as string;
                BaseObject bo = process.Object as BaseObject;

                IForm formToOpen = null;
                bool modalForm = false;

                switch ( bo?.Description.Name )
                {
                    case SSZ_INFORM.EntityName:
                    {
                        SSZ_INFORM ssz = (SSZ_INFORM) bo;

                        formToOpen = new SszInformForm();
                        formToOpen.Context = context;

                        // Only new records get defaults, namely the local SMO and the current date
                        // and time; existing records keep their values.
                        if ( bo.IsNew )
                        {
                            ssz.Smo = LocalConfiguration.Smo;

                            ssz.DateInform.Value = DateTime.Now;
                        }

                        modalForm = true;

                        break;
                    }
                }

                if ( formToOpen != null )
                {
                    formToOpen.Data = bo;
                    formToOpen.SchemaComponent = this;
                    process.Add( OpenFormProcess.Create( formToOpen,  modalForm ) );
                }

                // Set for every open-form request that reaches this branch, including ones for
                // which no form was chosen.
                process.SendOnServer = false;

                break;
            }
        }
    }

    #endregion

    /// <summary>
    /// Computed once in InitializeModule. Full means the lists carry neither preset nor permanent
    /// MO/SMO restrictions.
    /// </summary>
    public enum SszClientModuleAccess
    {
        Full,

        Limited,

        Normal
    }
}
