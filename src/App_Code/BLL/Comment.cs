/*
 * Reads the comment scores and texts of one target, chosen by its id and its type string.
 */
using System;
using System.Collections.Generic;
using NorriTo.Model;

namespace NorriTo.BLL
{
    public class Comment
    {
        // targetType: "shop" or "item"; 0 when the target has no comment
        public float GetAvgScore(int targetId, string targetType)
        {
            // IFNULL turns the NULL average of zero rows into 0, so Convert.ToSingle always gets a
            // number.
            return Convert.ToSingle(SqlHelper.Scalar("SELECT IFNULL(AVG(Score), 0) FROM Comment WHERE TargetId = @p0 AND TargetType = @p1",
                targetId, targetType));
        }

        public IList<CommentInfo> GetComments(int targetId, string targetType)
        {
            // Newest comments come first; UserName and Content may be NULL and become null.
            return SqlHelper.Query("SELECT UserName, Content, Score, Datetime FROM Comment WHERE TargetId = @p0 AND TargetType = @p1 "
                + "ORDER BY Datetime DESC", r => new CommentInfo
                {
                    UserName = r[0] as string,
                    Content = r[1] as string,
                    Score = r.GetDouble(2),
                    Datetime = r.GetDateTime(3)
                }, targetId, targetType);
        }
    }
}
