/*
 * Caches APPEAL_WAY records grouped by their VendorID choice value and answers
 * TryGetByVendorIdProcess from that cache. OnLoad queries the code, name and vendor of every
 * record, reads the VendorID choice pairs from the entity description, and files each record under
 * the key equal to its VendorID. Like the appeal type holder, it listens for save, delete and
 * update of its entity and calls CI.Refresh() on success. Its choice list is also static and
 * shared between instances.
 */
using System;
using System.Collections.Generic;
using PriteTra.Common;
using PriteTra.Expression;
using VCLib.Common;
using PriteTra.Description;
using PriteTra.Description.Realization;

namespace ZENDEZO.Entities.Holders
{
    public class AppealWayHolder : CachedDataHolder<int, List<APPEAL_WAY>>
    {
        public static readonly ComponentKey Key = new ComponentKey("ZENDEZO", "AppealWayHolder");

        private PathsCollection pc;
        /// <summary>
        /// Must be filled by FillChoises before FillInnerHashTable runs; OnUnload sets it back to
        /// null.
        /// </summary>
        private static List<KeyValuePair<int, string>> choises;

        public AppealWayHolder()
        {
            Description = "Холдер источников поступления";
            pc = new PathsCollection(APPEAL_WAY.siaCode, APPEAL_WAY.siaName, APPEAL_WAY.sichVendorID);
        }

        public override List<ProcessKey> GetNotifyKeys()
        {
            var keys = base.GetNotifyKeys();
            keys.Add(new ProcessKey("KERNEL_SAVE", APPEAL_WAY._Entity));
            keys.Add(new ProcessKey("KERNEL_DELETE", APPEAL_WAY._Entity));
            keys.Add(new ProcessKey("KERNEL_UPDATE", APPEAL_WAY._Entity));
            return keys;
        }

        /// <summary>
        /// Adds the process name that Prepare handles, so this holder receives
        /// TryGetByVendorIdProcess calls.
        /// </summary>
        public override List<ProcessKey> GetProcessKeys()
        {
            var keys = base.GetProcessKeys();
            keys.Add(new ProcessKey("TryGetByVendorIdProcess"));
            return keys;
        }

        protected override void OnLoad(Dictionary<string, object> data)
        {
            base.OnLoad(data);
            var dict = new Dictionary<int, List<APPEAL_WAY>>();

            var query = new Query(APPEAL_WAY._Entity);
            query.ReturnAttributes = pc;
            QueryResult qr = query.Run();

            FillChoises();
            FillInnerHashTable(qr, dict);

            SetInnerHashtable(data, dict);
        }

        protected override void OnUnload()
        {
            innerHashtable = null;
            choises = null;
            base.OnUnload();
        }

        public override void Prepare(VCLib.Common.Process process, ProcessOutput processOutput)
        {
            switch (process.Name)
            {
                case "TryGetByVendorIdProcess":
                    // The unboxing cast throws if the parameter value is null or is not a boxed
                    // int.
                    var id = (int)process.GetParameterValue("VendorIdParameter");
                    List<APPEAL_WAY> outValue;
                    if(TryGetValue(id, out outValue))
                    {
                        processOutput[process] = outValue;
                    }
                    else
                    {
                        // An unknown vendor id yields an empty list rather than null, so callers
                        // can iterate the result without checking for null.
                        processOutput[process] = new List<APPEAL_WAY> { };
                    }
                    break;
                default:
                    break;
            }
            base.Prepare(process, processOutput);
        }

        public override void Notify(NotifyStage stage, VCLib.Common.Process process, ProcessOutput processOutput)
        {
            switch (stage)
            {
                case NotifyStage.Successfully:
                    CI.Refresh();
                    break;
                default:
                    break;
            }
            base.Notify(stage, process, processOutput);
        }

        private static void FillChoises()
        {
            choises = new List<KeyValuePair<int, string>> { };

            IObjectDescription od = BaseObject.GetObjectDescription(APPEAL_WAY._Entity);
            IAttributeDescription ad = BaseObject.GetAttributeDescription(od.Index, new Path(APPEAL_WAY.sichVendorID));
            // Thrown before SetInnerHashtable is reached, so a wrongly described attribute stops
            // the whole load.
            if (!ad.IsChoice)
            {
                throw new Exception("Не найден атрибут выбора");
            }
            ChoiceAttributeDescription aspects = (ChoiceAttributeDescription)ad;
            var pairs = aspects.Pairs;
            while (pairs.MoveNext())
            {
                choises.Add(pairs.Current);
            }
        }

        /// <summary>
        /// Uses equality, so each record lands in at most one list. A record whose VendorID matches
        /// no choice key is left out of the cache, and a choice key listed twice would add its
        /// records twice to the same list.
        /// </summary>
        private static void FillInnerHashTable(QueryResult qr, Dictionary<int, List<APPEAL_WAY>> dict)
        {
            foreach (var choise in choises)
            {
                foreach (APPEAL_WAY item in qr)
	            {
                    if (item.VendorID.Value == choise.Key)
                    {
                        List<APPEAL_WAY> list;

                        if (!dict.TryGetValue(choise.Key, out list))
                        {
                            list = new List<APPEAL_WAY>();
                            dict.Add(choise.Key, list);
                        }

                        list.Add(item);
                    }
	            }
            }
        }
    }
}
