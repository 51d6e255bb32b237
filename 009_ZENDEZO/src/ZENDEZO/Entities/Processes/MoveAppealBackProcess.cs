/*
 * Runs the MoveAppealBack process at once over the given appeal ids, passing the comment as a
 * named parameter.
 */
using System;
using System.Collections.Generic;
using VCLib.Common;

namespace ZENDEZO.Entities.Processes
{
    public static class MoveAppealBackProcess
    {
        public const string Name = "MoveAppealBack";
        public const string CommentParam = "MoveAppealBackCommentParam";

        public static void Run(List<Guid> appealIds, string comment)
        {
            Process process = new Process(Name, appealIds);
            process.SetParameterValue(CommentParam, comment);
            process.Run();
        }
    }
}
