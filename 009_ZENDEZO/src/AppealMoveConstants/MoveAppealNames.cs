/*
 * Holds constant names for a move-back process and its comment parameter.
 */
namespace AppealMoveConstants
{
    public static class MoveAppealNames
    {
        public const string MoveAppealBackProcess = "MoveAppealBack";
        public const string MoveAppealBackCommentParam = "MoveAppealBackCommentParam";
    }
}
