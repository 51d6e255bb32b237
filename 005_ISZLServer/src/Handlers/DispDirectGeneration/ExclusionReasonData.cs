using PriteTra.Expression;
using ISZL.Entities;
using VCLib.Extensions.Lexem;

namespace ISZL.Server.Handlers.DispDirectGeneration
{
    /// <summary>
    /// An active exclusion reason with its record selection filter parsed, for the Case column of
    /// the link query.
    /// </summary>
    public class ExclusionReasonData
    {
        public ExclusionReasonData(EXCLUSION_REASON er)
        {
            Id = er.ExclusionReasonID.Value;
            Lexem = (Lexem)LexemProcessor.ParseXml(er.RecordSelectionFilter.Value);
        }

        /// <summary>Id of the reason.</summary>
        public int Id { get; }

        /// <summary>The condition a link must meet to get this reason.</summary>
        public Lexem Lexem { get; }
    }
}
