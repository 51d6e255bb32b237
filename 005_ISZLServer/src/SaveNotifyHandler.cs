/*
 * Hooks the "Save" process at its Saving stage and, depending on the exact description name of the
 * saved object, adjusts or checks that object before it is stored. For the two person-info kinds
 * it chains a ProvideInsuredProcess and copies codes from edited reference links into plain ID
 * attributes. For BRANCH and DIVISION it pushes BR_CODE down to child records, and for
 * DISP_DIRECT_INFO and DN_ITEM it throws ClientInformationException when a sibling record matches
 * on the key fields. The branches that read related data first set FetchAttributes and call
 * Fetch(false), so the paths they compare or copy are loaded. Other object names and other stages
 * pass through unchanged.
 */
using System;
using System.Collections.Generic;
using VCLib.Common;
using VCLib.Exceptions;
using VCLib.Entities;
using VCLib.Expressions;
using VCLib.Tools;
using PriteTra.Expression;
using PriteTra.Common;
using PriteTra.Expression.Conversion;
using PriteTra.Common.Fields;
using ZENDEZO.Entities;
using PriteTra.Common.UI;
using ISZL.Entities;
using ISZL.Processes;
using PERSON_INFO_IN = ISZL.Entities.PERSON_INFO_IN;
using PERSON_INFO_Z = ISZL.Entities.PERSON_INFO_Z;

namespace ISZL.Server
{
    class SaveNotifyHandler : BaseHandler
    {
        /// <summary>
        /// Appends to the base handler's key list instead of replacing it, so keys the base
        /// registers stay subscribed alongside "Save".
        /// </summary>
        public override List<ProcessKey> GetNotifyKeys()
        {
            var Result = base.GetNotifyKeys();
            Result.Add(new ProcessKey("Save", null));
            return Result;
        }

        /// <summary>
        /// Only NotifyStage.Saving is handled; every other stage matches no case and returns
        /// without touching the object.
        /// </summary>
        public override void  Notify(NotifyStage stage, Process process, ProcessOutput processOutput)
        {
            switch (stage)
            {
                case NotifyStage.Saving:
                    {
                        // The process object must derive from BaseObject, or this cast throws
                        // InvalidCastException before any dispatch.
                        var Object   = (BaseObject) process.Object;


                        // Names are matched as exact strings, so an object whose description name
                        // is not listed is saved with no extra work.
                        switch (Object.Description.Name)
                        {
                            case "ISZL.PERSON_INFO_Z":
                                {
                                    var RelatedPerson_Z=(PERSON_INFO_Z)Object;
                                    // A ProvideInsuredProcess built from this person is added to
                                    // the current process on every save, whether or not any field
                                    // changed.
                                    process.Add(ProvideInsuredProcess.Create(RelatedPerson_Z));
                                    // The SMO code is copied only when the SMO link was edited.
                                    // Taking SMOCOD from the linked F002_SMO keeps the inherited
                                    // siaSMOID in step with the reference without rewriting it on
                                    // unrelated saves.
                                    if(RelatedPerson_Z.Fields[PERSON_INFO_Z.sipSMO].WasEdited)
                                    {
                                        RelatedPerson_Z.SetAttribute(ZENDEZO.Entities.PERSON_INFO.siaSMOID, RelatedPerson_Z.GetAttribute(new Path(PERSON_INFO_Z.sipSMO, ISZL.Entities.F002_SMO.siaSMOCOD)));
                                    }
                                    // In the same way, an edited document-type link refreshes
                                    // siaDOCTYPEID from the linked F011_DOCUMENT_TYPE's IDDOC.
                                    if(RelatedPerson_Z.Fields[PERSON_INFO_Z.sipDOCTYPE].WasEdited)
                                    {
                                        RelatedPerson_Z.SetAttribute(ZENDEZO.Entities.PERSON_INFO.siaDOCTYPEID, RelatedPerson_Z.GetAttribute(new Path(PERSON_INFO_Z.sipDOCTYPE, ISZL.Entities.F011_DOCUMENT_TYPE.siaIDDOC)));
                                    }

                                    break;
                                }
                            case "ISZL.PERSON_INFO_IN":
                                {
                                    // This follows the PERSON_INFO_Z case, with one more link (MO)
                                    // whose edit is mirrored into a plain ID attribute.
                                    var RelatedPerson_IN=(PERSON_INFO_IN)Object;
                                    process.Add(ProvideInsuredProcess.Create(RelatedPerson_IN));
                                    if(RelatedPerson_IN.Fields[PERSON_INFO_IN.sipSMO].WasEdited)
                                    {
                                        RelatedPerson_IN.SetAttribute(ZENDEZO.Entities.PERSON_INFO.siaSMOID, RelatedPerson_IN.GetAttribute(new Path(PERSON_INFO_IN.sipSMO,ISZL.Entities.F002_SMO.siaSMOCOD)));
                                    }
                                    // An edited MO link copies the MCOD of the linked F003_MO into
                                    // siaMOID.
                                    if(RelatedPerson_IN.Fields[PERSON_INFO_IN.sipMO].WasEdited)
                                    {
                                        RelatedPerson_IN.SetAttribute(ZENDEZO.Entities.PERSON_INFO.siaMOID, RelatedPerson_IN.GetAttribute(new Path(PERSON_INFO_IN.sipMO,ISZL.Entities.F003_MO.siaMCOD)));
                                    }
                                    if(RelatedPerson_IN.Fields[PERSON_INFO_IN.sipDOCTYPE].WasEdited)
                                    {
                                        RelatedPerson_IN.SetAttribute(ZENDEZO.Entities.PERSON_INFO.siaDOCTYPEID, RelatedPerson_IN.GetAttribute(new Path(PERSON_INFO_IN.sipDOCTYPE,ISZL.Entities.F011_DOCUMENT_TYPE.siaIDDOC)));
                                    }


                                    break;
                                }
                            case "ISZL.BRANCH":
                                {
                                    var branch = (BRANCH)Object;
                                    // FetchAttributes is replaced with BR_CODE plus the AmountBeds
                                    // of each division, so the loops below walk collections that
                                    // were loaded in one fetch.
                                    branch.FetchAttributes = new PathsCollection();
                                    branch.FetchAttributes.Add(BRANCH.siaBR_CODE);
                                    branch.FetchAttributes.Add(new Path(BRANCH.sicDivisions, DIVISION.sicAmountBeds));
                                    branch.Fetch(false);
                                    // When the branch code was edited, every division and every
                                    // amount bed under it receives the new value. For example, a
                                    // branch changed to code 12 leaves each of its divisions and
                                    // beds at 12 as well.
                                    if (branch.BR_CODE.WasEdited)
                                        foreach (DIVISION division in branch.Divisions)
                                        {
                                            division.BR_CODE.Value = branch.BR_CODE.Value;
                                            foreach (AMOUNT_BED amountBed in division.AmountBeds)
                                            {
                                                amountBed.BR_CODE.Value = branch.BR_CODE.Value;
                                            }
                                        }
                                    break;
                                }
                            case "ISZL.DIVISION":
                                {
                                    var division = (DIVISION)Object;
                                    // The division's own F003Mo is loaded, along with the branch's
                                    // BR_CODE and F003Mo, because the copy below reads all three.
                                    var attrs = new PathsCollection();
                                    attrs.Add(DIVISION.sipF003Mo);
                                    attrs.Add(new Path(DIVISION.sipBranch, BRANCH.siaBR_CODE));
                                    attrs.Add(new Path(DIVISION.sipBranch, BRANCH.sipF003Mo));
                                    division.FetchAttributes = attrs;
                                    division.Fetch(false);
                                    // The sync runs only when the Branch link itself was edited
                                    // and points at a branch. Clearing the link leaves BR_CODE
                                    // unchanged.
                                    if (division.Fields[DIVISION.sipBranch].WasEdited && division.Branch != null)
                                    {
                                        division.BR_CODE.Value = division.Branch.BR_CODE.Value;
                                        // F003Mo is inherited from the branch only when the
                                        // division has none, so a value already set on the
                                        // division is never overwritten.
                                        if (division.Branch.F003Mo != null && division.F003Mo == null)
                                            division.F003Mo = division.Branch.F003Mo;
                                    }
                                    break;
                                }
                            case "ISZL.DISP_DIRECT_INFO":
                                {
                                    // These are the key fields for duplicate detection: date, V016
                                    // dispt ID, TIP_INFO, insured ID, and the SMOCOD reached
                                    // through SMO and F002_SMO.
                                    var paths = new PathsCollection();
                                    paths.Add(new Path(DISP_DIRECT_INFO.siaDate));
                                    paths.Add(new Path(DISP_DIRECT_INFO.sipV016Dispt, V016_DISPT.siaV016DisptID));
                                    paths.Add(new Path(DISP_DIRECT_INFO.sichTIP_INFO));
                                    paths.Add(new Path(DISP_DIRECT_INFO.sipInsured, INSURED.siaInsuredID));
                                    paths.Add(new Path(DISP_DIRECT_INFO.sipSmo, ISZL.Entities.SMO.sipF_002_Smo, ISZL.Entities.F002_SMO.siaSMOCOD));
                                    // A collection built from the same paths is nested under
                                    // DispDirect.DispDirectInfos, so every sibling info loads the
                                    // same key fields as this one.
                                    paths.GetCollection(new Path(DISP_DIRECT_INFO.sipDispDirect,DISP_DIRECT_BASE.sicDispDirectInfos)).Add(new PathsCollection(paths));

                                    var dispdirectinfo = (DISP_DIRECT_INFO)Object;
                                    dispdirectinfo.FetchAttributes = paths;
                                    dispdirectinfo.Fetch(false);
                                    
                                    // An info with no insured skips the duplicate check entirely.
                                    if (dispdirectinfo.Insured == null)
                                        break;
                                    
                                    // s counts siblings that match on every key. The Equals check
                                    // excludes the record being saved from its own collection.
                                    int s = 0;
                                    foreach (DISP_DIRECT_INFO item in dispdirectinfo.DispDirect.DispDirectInfos)
                                    {
                                        if(item.Equals(dispdirectinfo))
                                            continue;

                                        // Dates are compared by day only. A sibling at 10:00 and
                                        // this record at 15:30 on the same day count as the same
                                        // date.
                                        if (item.Date.Date != dispdirectinfo.Date.Date)
                                            continue;
                                        
                                        if (item.V016Dispt.V016DisptID.Value != dispdirectinfo.V016Dispt.V016DisptID.Value)
                                            continue;
                                        
                                        if (item.TIP_INFO.Value != dispdirectinfo.TIP_INFO.Value)
                                            continue;
                                        
                                        if (item.Insured.InsuredID.Value != dispdirectinfo.Insured.InsuredID.Value)
                                            continue;

                                        // The SMO is compared through the SMOCOD of the F002_SMO
                                        // behind each record's SMO link, not by the SMO object
                                        // itself.
                                        if (((ISZL.Entities.F002_SMO)item.GetAttribute(new Path(DISP_DIRECT_INFO.sipSmo, ISZL.Entities.SMO.sipF_002_Smo))).SMOCOD.Value!= ((ISZL.Entities.F002_SMO)dispdirectinfo.GetAttribute(new Path(DISP_DIRECT_INFO.sipSmo, ISZL.Entities.SMO.sipF_002_Smo))).SMOCOD.Value)
                                            continue;

                                        s++;
                                    }
                                    // A single matching sibling is enough to throw
                                    // ClientInformationException, carrying a duplicate message, a
                                    // caption and an error icon.
                                    if (s>0)
                                        throw new ClientInformationException("Уже существует информирование с указанными параметрами","Ошибка выполнения операции", MessageBoxIcon.Error);
                                    break;
                                }
                            case "ISZL.DN_ITEM":
                                {
                                    // The DN_ITEM keys are DATE_OUT, MO_IN, DS_DISP and insured
                                    // ID. The same key paths are nested under the insured's
                                    // DnItems so that the siblings load them too.
                                    var paths = new PathsCollection();
                                    paths.Add(new Path(DN_ITEM.siaDATE_OUT));
                                    paths.Add(new Path(DN_ITEM.sipMO_IN));
                                    paths.Add(new Path(DN_ITEM.sipDS_DISP));
                                    paths.Add(new Path(DN_ITEM.sipInsured, INSURED.siaInsuredID));
                                    paths.GetCollection(new Path(DN_ITEM.sipInsured,INSURED.sicDnItems)).Add(new PathsCollection(paths));
                                    var dnitem = (DN_ITEM)Object;
                                    dnitem.FetchAttributes = paths;
                                    dnitem.Fetch(false);

                                    // An item without an insured is not checked for duplicates.
                                    if (dnitem.Insured == null)
                                        break;

                                    int s = 0;
                                    foreach (DN_ITEM item in dnitem.Insured.DnItems)
                                    {
                                        if (item.Equals(dnitem))
                                            continue;

                                        // MO_IN and DS_DISP are compared as objects through
                                        // BaseObject.Equals, not through any code field.
                                        if (!BaseObject.Equals(item.MO_IN, dnitem.MO_IN))
                                            continue;
                                        
                                        if (!BaseObject.Equals(item.DS_DISP, dnitem.DS_DISP))
                                            continue;

                                        if (item.Insured.InsuredID.Value != dnitem.Insured.InsuredID.Value)
                                            continue;

                                        // When exactly one of the two DATE_OUT values is null, the
                                        // records differ. When both are null, the dates count as
                                        // equal.
                                        if (item.DATE_OUT.IsNull && !dnitem.DATE_OUT.IsNull || !item.DATE_OUT.IsNull && dnitem.DATE_OUT.IsNull)
                                            continue;

                                        // When both DATE_OUT values are set, they are compared by
                                        // day, so 5 March 09:00 and 5 March 18:00 match.
                                        if (!item.DATE_OUT.IsNull && !dnitem.DATE_OUT.IsNull && item.DATE_OUT.Date != dnitem.DATE_OUT.Date)
                                            continue;

                                        s++;
                                    }
                                    if (s>0)
                                        throw new ClientInformationException("Уже существует сведение с указанными параметрами", "Ошибка выполнения операции", MessageBoxIcon.Error);
                                    break;
                                }
                        case "ISZL.DICT_INSURANCE_AGENT":
                                {
                                    var o = (ISZL.Entities.DICT_INSURANCE_AGENT)Object;
                                    // OrganizationID and the Organization link are fetched so the
                                    // ID can be refreshed from the linked organization.
                                    var paths = new PathsCollection((Step)ZENDEZO.Entities.DICT_INSURANCE_AGENT.siaOrganizationID);
                                    paths.Add(ISZL.Entities.DICT_INSURANCE_AGENT.sipOrganization);
                                    o.FetchAttributes= paths;
                                    o.Fetch(false);
                                    // With no organization linked, OrganizationID keeps whatever
                                    // value it already had.
                                    if (o.Organization != null)
                                        o.OrganizationID.Value = o.Organization.OrganizationID.Value;
                                    break;
                                }
                            case "ISZL.DICT_SERVICE_MO":
                                {
                                    var o = (ISZL.Entities.DICT_SERVICE_MO)Object;
                                    // MOID is filled from the linked MO's MCOD. When MO is null,
                                    // MOID is left unchanged.
                                    var paths = new PathsCollection((Step)ZENDEZO.Entities.DICT_SERVICE_MO.siaMOID);
                                    paths.Add(ISZL.Entities.DICT_SERVICE_MO.sipMO);
                                    o.FetchAttributes = paths;
                                    o.Fetch(false);
                                    if (o.MO != null)
                                        o.MOID.Value = o.MO.MCOD.Value;
                                    break;
                                }
                        }
                        break;
                    }
            }
            
        }

    }
}
