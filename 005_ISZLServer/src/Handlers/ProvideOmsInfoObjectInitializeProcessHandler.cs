/*
 * In Prepare for ProvideOmsInfoObjectInitializeProcess, fills a process object that implements
 * IInitializeFromOmsInfo from an OMS info source. The source is the explicit parameter, or else
 * the object itself. A source that is a BaseObject first has its required attributes fetched. The
 * insured reference is copied when both sides expose one, and the object is then placed in the
 * process output.
 */
using System.Collections.Generic;
using PriteTra.Common;
using Insured.Common;
using ISZL.Entities;
using VCLib.Common;

namespace ISZL.Server.Handlers
{
    /// <summary>
    /// Обработчик процесса инициализации объекта на основе полных данных о застрахованном.
    /// </summary>
    internal class ProvideOmsInfoObjectInitializeProcessHandler : BaseHandler
    {
        public override List<ProcessKey> GetProcessKeys()
        {
            List<ProcessKey> result = base.GetProcessKeys();
            // Registers the process name so Prepare is called for it.
            result.Add(new ProcessKey("ProvideOmsInfoObjectInitializeProcess"));
            return result;
        }

        public override void Prepare(VCLib.Common.Process process, ProcessOutput processOutput)
        {
            switch (process.Name)
            {
                // Процесс инициализации объекта на основе полных данных о застрахованном.
                case "ProvideOmsInfoObjectInitializeProcess":
                    // Objects without IInitializeFromOmsInfo are skipped entirely, and no output
                    // is set for them.
                    if (process.Object is IInitializeFromOmsInfo initialize)
                    {
                        // The IProvideInsuredInfoParameter parameter takes precedence; only when
                        // it is absent or not an IProvideOmsInfo does the object serve as its own
                        // source.
                        IProvideOmsInfo? omsInfo = (process.GetParameterValue("IProvideInsuredInfoParameter")
                                                    as IProvideOmsInfo) ?? (process.Object as IProvideOmsInfo);
                        if (omsInfo is BaseObject bo)
                        {
                            // Loads the attributes required for OmsInfoContext before
                            // InitializeFromOms reads them from the source.
                            bo.FetchAttributes = BaseObject.GetRequiredAttributes(bo.Description,
                                                                                  new OmsInfoContext());
                            bo.Fetch();
                        }

                        if (omsInfo != null)
                        {
                            initialize.InitializeFromOms(omsInfo);

                            // The Insured reference is copied only when the source and the target
                            // both implement IProvideInsuredInfo.
                            if (omsInfo is IProvideInsuredInfo provideInsuredInfo &&
                                initialize is IProvideInsuredInfo provideInsuredInfoForInit)
                                provideInsuredInfoForInit.Insured = provideInsuredInfo.Insured;
                        }

                        // The object is written to the output even when no OMS source was found
                        // and nothing was initialized.
                        processOutput[process] = process.Object;
                    }
                    break;
            }

            // Runs for every process name, after the handling above.
            base.Prepare(process, processOutput);
        }
    }
}
