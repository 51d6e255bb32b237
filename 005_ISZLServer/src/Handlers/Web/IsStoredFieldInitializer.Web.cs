/*
 * Post-run hooks that fill in medical objects created or saved through web processes. Each handler
 * lists its entity's process names in GetNotifyKeys, and in Notify it acts only at
 * NotifyStage.PostRun on an object of the expected type. On creation it runs
 * ProvideOmsInfoObjectInitializeProcess with the object's insured; a hospitalization that has a
 * referral is initialized from that referral instead. On Save or WebInitObjectProcess, the
 * IsStoredFieldInitializer handlers apply the stored-field mapping kept in the entity
 * description's custom data. Every Notify then passes the stage on to the base handler.
 */
using PriteTra.Common;
using PriteTra.Description;
using PriteTra.Expression;
using ISZL.Entities;
using ISZL.Processes;
using ZENDEZO.Common;
using System;
using System.Collections.Generic;
using VCLib.Common;

namespace ISZL.Server.Handlers.Web
{
    internal class HospitalizationInitializer : IsStoredFieldInitializer
    {
        /// <summary>
        /// Each key pairs a process name with the entity name ISZL.HOSPITALIZATION.
        /// </summary>
        public override List<ProcessKey> GetNotifyKeys()
        {
            List<ProcessKey> result = base.GetNotifyKeys();
            result.Add(new ProcessKey("WebCreateObjectProcess", "ISZL.HOSPITALIZATION"));
            result.Add(new ProcessKey("WebInitObjectProcess", "ISZL.HOSPITALIZATION"));
            result.Add(new ProcessKey("Save", "ISZL.HOSPITALIZATION"));

            return result;
        }

      
        public override void Notify(NotifyStage stage, Process process, ProcessOutput processOutput)
        {
            switch (stage)
            {
                case NotifyStage.PostRun:
                    HOSPITALIZATION hospitalization = process.Object as HOSPITALIZATION;
                    if (hospitalization != null)
                    {
                        switch (process.Name)
                        {
                            case "WebCreateObjectProcess":
                                // With a referral, the hospitalization is first fetched with the
                                // attributes required for WebAppRequiredContext and then filled
                                // from the referral. The OMS initialize process does not run in
                                // this branch.
                                if (null != hospitalization.HospitalizationReferral)
                                {
                                    hospitalization.FetchAttributes = hospitalization.GetRequiredAttributes(new WebAppRequiredContext());
                                    hospitalization.Fetch(false);
                                    hospitalization.InitializeFrom(hospitalization.HospitalizationReferral);
                                }
                                else
                                {
                                    // Without a referral, insured details are filled through the
                                    // OMS initialize process, using the hospitalization's insured.
                                    VCLib.Common.Process proc = ProvideOmsInfoObjectInitializeProcess.Create(hospitalization, hospitalization.Insured);
                                    proc.Run();
                                }
                                break;
                            case "Save":
                            case "WebInitObjectProcess":
                                // The description is looked up by DataIndex. Its custom entry
                                // under IsStoredMappingAttributes is the mapping that
                                // ParseAndSetStoredFieldsFromCustom applies to the object.
                                IObjectDescription hospitalizationDesc = BaseObject.GetObjectDescription(hospitalization.DataIndex);
                                ParseAndSetStoredFieldsFromCustom(hospitalization, hospitalizationDesc.Custom[IsStoredMappingAttributes]);
                                break;
                        }
                    }
                    break;
            }

            // Runs for every stage, after this handler's own PostRun work.
            base.Notify(stage, process, processOutput);
        }
    }

    /// <summary>
    /// Same pattern for referrals, except that creation always runs the OMS initialize process.
    /// </summary>
    internal class HospitalizationReferralInitializer : IsStoredFieldInitializer
    {
        public override List<ProcessKey> GetNotifyKeys()
        {
            List<ProcessKey> result = base.GetNotifyKeys();
            result.Add(new ProcessKey("WebCreateObjectProcess", "ISZL.HOSPITALIZATION_REFERRAL"));
            result.Add(new ProcessKey("WebInitObjectProcess", "ISZL.HOSPITALIZATION_REFERRAL"));
            result.Add(new ProcessKey("Save", "ISZL.HOSPITALIZATION_REFERRAL"));

            return result;
        }

        public override void Notify(NotifyStage stage, Process process, ProcessOutput processOutput)
        {
            switch (stage)
            {
                case NotifyStage.PostRun:
                    HOSPITALIZATION_REFERRAL hospitalizationReferral = process.Object as HOSPITALIZATION_REFERRAL;
                    if (hospitalizationReferral != null)
                    {
                        switch (process.Name)
                        {
                            case "WebCreateObjectProcess":
                                Process proc = ProvideOmsInfoObjectInitializeProcess.Create(hospitalizationReferral, hospitalizationReferral.Insured);
                                proc.Run();
                                break;
                            case "Save":
                            case "WebInitObjectProcess":
                                IObjectDescription hospitalizationDesc = BaseObject.GetObjectDescription(hospitalizationReferral.DataIndex);
                                ParseAndSetStoredFieldsFromCustom(hospitalizationReferral, hospitalizationDesc.Custom[IsStoredMappingAttributes]);
                                break;
                        }
                    }
                    break;
            }

            base.Notify(stage, process, processOutput);
        }
    }

    /// <summary>
    /// Handles only the creation of PERSON_INFO_IN, and derives from BaseHandler, so no
    /// stored-field mapping is applied.
    /// </summary>
    public class PersonInfoInInitializer : BaseHandler
    {
        public override List<ProcessKey> GetNotifyKeys()
        {
            List<ProcessKey> result = base.GetNotifyKeys();
            result.Add(new ProcessKey("WebCreateObjectProcess", "ISZL.PERSON_INFO_IN"));
            return result;
        }


        public override void Notify(NotifyStage stage, Process process, ProcessOutput processOutput)
        {
            switch (stage)
            {
                case NotifyStage.PostRun:
                    PERSON_INFO_IN personInfoIn = process.Object as PERSON_INFO_IN;
                    if (personInfoIn != null)
                    {
                        // The OMS initialize process runs only when an insured is already set;
                        // otherwise the created object is left as it is.
                        if (personInfoIn.Insured != null)
                        {
                            Process proc = ProvideOmsInfoObjectInitializeProcess.Create(personInfoIn, personInfoIn.Insured);
                            proc.Run();
                        }
                    }
                    break;
            }

            base.Notify(stage, process, processOutput);
        }
    }

    /// <summary>
    /// Same handling as PersonInfoInInitializer, for PERSON_INFO_Z.
    /// </summary>
    public class PersonInfoZInitializer : BaseHandler
    {
        public override List<ProcessKey> GetNotifyKeys()
        {
            List<ProcessKey> result = base.GetNotifyKeys();
            result.Add(new ProcessKey("WebCreateObjectProcess", "ISZL.PERSON_INFO_Z"));

            return result;
        }


        public override void Notify(NotifyStage stage, Process process, ProcessOutput processOutput)
        {
            switch (stage)
            {
                case NotifyStage.PostRun:
                    PERSON_INFO_Z personInfoZ = process.Object as PERSON_INFO_Z;
                    if (personInfoZ != null)
                    {
                        if (personInfoZ.Insured != null)
                        {
                            Process proc = ProvideOmsInfoObjectInitializeProcess.Create(personInfoZ, personInfoZ.Insured);
                            proc.Run();
                        }
                    }
                    break;
            }

            base.Notify(stage, process, processOutput);
        }
    }

    /// <summary>
    /// For recommendations, creation runs the OMS initialize process, and init or save applies the
    /// stored-field mapping.
    /// </summary>
    internal class RecommendationInitializer : IsStoredFieldInitializer
    {
		public override List<ProcessKey> GetNotifyKeys()
		{
			List <ProcessKey> result = base.GetNotifyKeys();
			result.Add(new ProcessKey("WebCreateObjectProcess", "ISZL.RECOMMENDATION"));
			result.Add(new ProcessKey("WebInitObjectProcess", "ISZL.RECOMMENDATION"));
			result.Add(new ProcessKey("Save", "ISZL.RECOMMENDATION"));
			
			return result;
		}

		
		public override void Notify(NotifyStage stage, Process process, ProcessOutput processOutput)
		{
			switch (stage)
			{
				case NotifyStage.PostRun :
					RECOMMENDATION recommendation = process.Object as RECOMMENDATION;
					if (recommendation != null)
					{
						switch (process.Name)
						{
							case "WebCreateObjectProcess" :
								Process proc = ProvideOmsInfoObjectInitializeProcess.Create(recommendation, recommendation.Insured);
								proc.Run();
								break;
							case "WebInitObjectProcess":
							case "Save":
								// The mapping comes from the recommendation's own description,
								// found by its DataIndex.
								IObjectDescription hospitalizationDesc = BaseObject.GetObjectDescription(recommendation.DataIndex);
								ParseAndSetStoredFieldsFromCustom(recommendation, hospitalizationDesc.Custom[IsStoredMappingAttributes]);
								break;
						}
					}
					break;
			}

			base.Notify(stage, process, processOutput);
		}
	}

    
	/// <summary>
	/// VMP referrals follow the same create, init and save handling as recommendations.
	/// </summary>
	internal class VmpReferralInitializer : IsStoredFieldInitializer
	{
		public override List<ProcessKey> GetNotifyKeys()
		{
			List <ProcessKey> result = base.GetNotifyKeys();
			result.Add(new ProcessKey("WebCreateObjectProcess", "ISZL.VMP_REFERRAL"));
			result.Add(new ProcessKey("WebInitObjectProcess", "ISZL.VMP_REFERRAL"));
			result.Add(new ProcessKey("Save", "ISZL.VMP_REFERRAL"));
			
			return result;
		}

		
		public override void Notify(NotifyStage stage, Process process, ProcessOutput processOutput)
		{
			switch (stage)
			{
				case NotifyStage.PostRun :
					VMP_REFERRAL vmpReferral = process.Object as VMP_REFERRAL;
					if (vmpReferral != null)
					{
						switch (process.Name)
						{
							case "WebCreateObjectProcess" :
								Process proc = ProvideOmsInfoObjectInitializeProcess.Create(vmpReferral, vmpReferral.Insured);
								proc.Run();
								break;
							case "Save":
							case "WebInitObjectProcess":
								// The description is taken from the VMP referral's DataIndex, so
								// the mapping applied is the one for this entity.
								IObjectDescription hospitalizationDesc = BaseObject.GetObjectDescription(vmpReferral.DataIndex);
								ParseAndSetStoredFieldsFromCustom(vmpReferral, hospitalizationDesc.Custom[IsStoredMappingAttributes]);
								break;
						}
					}
					break;
			}

			base.Notify(stage, process, processOutput);
		}
	}
}
