/*
 * Answers "ServerConfigurationProcess" requests, in which process.Object carries a setting key and
 * the answer is written to processOutput under that process. Three keys get computed answers: the
 * request-count flag, the current server time and the regional FOND object. Any other key returns
 * the raw AppSettings value.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using VCLib.Common;
using PriteTra.Common;
using PriteTra.Common.Fields;
using PriteTra.Expression;
using ISZL.Entities;

namespace ISZL.Server
{
    class ServerConfigurationHandler : BaseHandler
    {
        /// <summary>
        /// Adds the configuration process key on top of those the base handler registers.
        /// </summary>
        public override List<ProcessKey> GetProcessKeys()
        {
            var Result = base.GetProcessKeys();
            Result.Add(new ProcessKey("ServerConfigurationProcess", null));
            return Result;
        }

        public override void Prepare(Process process, ProcessOutput processOutput)
        {
            switch (process.Name)
            {
                case "ServerConfigurationProcess":
                {

                    // The AppSettings value is read for every key, but only the default case
                    // returns it.
                    string key     =process.Object as string;
                    string val     =ConfigurationManager.AppSettings[key];
                    switch (key)
                    {
                        case "IsNeedRequestCount":
                            processOutput[process] = PriteTra.Server.Configuration.IsNeedRequestCount.Enabled;
                            break;
                        

                        case "GetDateTime":
                            // The caller receives the server's local clock, not its own.
                            processOutput[process] = DateTime.Now;
                            break;

                        case "TFomsRegional":
                            // fond stays null when the TFomsRegional setting is empty or no FOND
                            // has that code.
                            BaseObject fond=null;
                            var fomsCode = ConfigurationManager.AppSettings["TFomsRegional"];
                            if (!string.IsNullOrEmpty(fomsCode))
                            {
                                // The query looks for FOND objects whose ORGANIZATION Code equals
                                // the setting. It returns all their attributes, plus the display
                                // name and all attributes of F_001_Tfoms and the
                                // RegRefNumberTemplate.
                                var q = new PriteTra.Common.Query("ISZL.FOND", new PriteTra.Expression.Criterion(ORGANIZATION.siaCode, new ConstOperand(fomsCode)));
                                q.ReturnAttributes = new PathsCollection(Step.All);
                                q.ReturnAttributes.Add(new Path(FOND.sipF_001_Tfoms, FOND.SSDisplayName));
                                q.ReturnAttributes.Add(new Path(FOND.sipF_001_Tfoms, PriteTra.Expression.Step.All));
                                q.ReturnAttributes.Add(new Path(FOND.siaRegRefNumberTemplate));
                                var qr = q.Run(); 
                                // When two or more objects match, the process is aborted with a
                                // message naming the code, and fond is not assigned.
                                if (qr.Count > 1)
                                    process.Abort($"В базе найдено более одного объекта FOND с кодом {fomsCode}");
                                if (qr.Count == 1)
                                    fond=qr[0];
                            }
                            processOutput[process] = fond;
                            break;

                        default:
                            processOutput[process] = val;
                            break;
                    }

                    break;                
                }
            }
        }
    
    }
}
