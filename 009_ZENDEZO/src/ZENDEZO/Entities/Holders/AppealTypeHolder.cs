/*
 * Caches APPEAL_TYPE records grouped by the bit values of their ThemeBitChoice choice attribute.
 * OnLoad queries every record with its theme choice and name, reads the choice pairs from the
 * entity description, and files each record under every choice key whose bit it has set. The
 * holder listens for save, delete and update of APPEAL_TYPE and calls CI.Refresh() after a
 * successful notification. The choice list is static, so all instances share it, and OnUnload
 * clears it for all of them.
 */
using System;
using System.Collections.Generic;
using PriteTra.Common;
using PriteTra.Common.Fields;
using PriteTra.Expression;
using VCLib.Common;
using PriteTra.Description;
using PriteTra.Description.Realization;

namespace ZENDEZO.Entities.Holders
{
    public class AppealTypeHolder : CachedDataHolder<int, List<APPEAL_TYPE>>
    {
        public static readonly ComponentKey Key = new ComponentKey("ZENDEZO", "AppealTypeHolder");

        /// <summary>
        /// Single-bit values, so each one can be tested on its own against a bit mask.
        /// </summary>
        public static class VendorAppealTypes
        {
            public const int _1 = 1;
            public const int _2 = 2;
            public const int _4 = 4;
            public const int _8 = 8;
            public const int _16 = 16;
            public const int _32 = 32;
            public const int _64 = 64;
        }

        private PathsCollection _pc;
        /// <summary>
        /// Filled by FillChoises and read by FillInnerHashTable, so OnLoad must call them in that
        /// order; it is null after OnUnload, and iterating it then would throw.
        /// </summary>
        private static List<KeyValuePair<int, string>> _choises;

        public AppealTypeHolder()
        {
            Description = "Холдер типов обращений в контакт центр";
            _pc = new PathsCollection(APPEAL_TYPE.sichThemeBitChoice);
            _pc.Add(APPEAL_TYPE.siaName);
        }

        public override List<ProcessKey> GetNotifyKeys()
        {
            var keys = base.GetNotifyKeys();
            keys.Add(new ProcessKey("KERNEL_SAVE", APPEAL_TYPE._Entity));
            keys.Add(new ProcessKey("KERNEL_DELETE", APPEAL_TYPE._Entity));
            keys.Add(new ProcessKey("KERNEL_UPDATE", APPEAL_TYPE._Entity));
            return keys;
        }

        protected override void OnLoad(Dictionary<string, object> data)
        {
            base.OnLoad(data);
            var dict = new Dictionary<int, List<APPEAL_TYPE>>();

            var query = new Query(APPEAL_TYPE._Entity);
            query.ReturnAttributes = _pc;
            QueryResult qr = query.Run();

            FillChoises();
            FillInnerHashTable(qr, dict);

            SetInnerHashtable(data, dict);
        }

        protected override void OnUnload()
        {
            innerHashtable = null;
            _choises = null;
            base.OnUnload();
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
            _choises = new List<KeyValuePair<int, string>> { };

            IObjectDescription od = BaseObject.GetObjectDescription(APPEAL_TYPE._Entity);
            IAttributeDescription ad = BaseObject.GetAttributeDescription(od.Index, new Path(APPEAL_TYPE.sichThemeBitChoice));
            // Throws when the attribute is not described as a choice, which stops the load before
            // SetInnerHashtable is reached.
            if (!ad.IsChoice)
            {
                throw new Exception("Не найден атрибут выбора");
            }
            ChoiceAttributeDescription aspects = (ChoiceAttributeDescription)ad;
            var pairs = aspects.Pairs;
            while (pairs.MoveNext())
            {
                _choises.Add(pairs.Current);
            }
        }

        /// <summary>
        /// A record with ThemeBitChoice 5 matches choice keys 1 and 4 (5 &amp; 1 = 1, 5 &amp; 4 =
        /// 4) and goes into both lists. Keys that no record matches get no entry, and a key of 0
        /// can never match.
        /// </summary>
        private static void FillInnerHashTable(QueryResult qr, Dictionary<int, List<APPEAL_TYPE>> dict)
        {
            foreach (var choise in _choises)
            {
                foreach (APPEAL_TYPE item in qr)
	            {
                    if ((item.ThemeBitChoice.Value & choise.Key) != 0)
                    {
                        List<APPEAL_TYPE> list;

                        if (!dict.TryGetValue(choise.Key, out list))
                        {
                            list = new List<APPEAL_TYPE>();
                            dict.Add(choise.Key, list);
                        }

                        list.Add(item);
                    }
	            }
            }
        }
    }
}
