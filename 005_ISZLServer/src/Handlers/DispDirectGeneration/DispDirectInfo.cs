using System;
using PriteTra.Common;
using ISZL.Entities;

namespace ISZL.Server.Handlers.DispDirectGeneration
{
    /// <summary>
    /// A link of an earlier selection that the generation reuses. The row holds, in the order of
    /// the handler's link attributes: the disp-direct id, the insured person's birthday, the
    /// insured person's sex, and last the id of the first exclusion reason whose record filter
    /// matches (null when none does).
    /// </summary>
    public class DispDirectInfo : DictPlanValidatorBase<DispDirectInfo>
    {
        private DISP_DIRECT dispDirect;

        public DispDirectInfo(object[] row)
        {
            DispDirectId = (Guid)row[0];
            Birthday = AsDate(row[1]);
            SexKey = KeyOf(row[2]);
            ExclusionReasonId = row.Length > 3 ? row[3] : null;
        }

        /// <summary>Id of the reused direction.</summary>
        public Guid DispDirectId { get; }

        /// <summary>Id of the exclusion reason that matched the link, or null.</summary>
        public object ExclusionReasonId { get; }

        protected override bool IsExcluded => ExclusionReasonId != null;

        /// <summary>The reused direction, read by its id when first asked for.</summary>
        public DISP_DIRECT DispDirect
        {
            get { return dispDirect ?? (dispDirect = (DISP_DIRECT)BaseObject.GetInstance("ISZL.DISP_DIRECT", DispDirectId)); }
        }

        /// <summary>
        /// A new link of the reused direction to the given selection; it carries the exclusion
        /// reason that matched, if any.
        /// </summary>
        public DISP_DIRECT_LINK GetDispDirectLink(SELECTION selection)
        {
            DISP_DIRECT_LINK link = (DISP_DIRECT_LINK)selection.Apartment.GetInstance("ISZL.DISP_DIRECT_LINK", true);
            link.DispDirect = (DISP_DIRECT)selection.Apartment.GetInstance("ISZL.DISP_DIRECT", DispDirectId);
            link.Selection = selection;
            if (ExclusionReasonId != null)
                link.ExclusionReason = (EXCLUSION_REASON)selection.Apartment.GetInstance("ISZL.EXCLUSION_REASON", ExclusionReasonId);
            return link;
        }
    }
}
