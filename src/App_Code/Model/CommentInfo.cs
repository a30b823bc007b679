/*
 * One comment for display, filled by Comment.GetComments with the raw score.
 */
using System;

namespace NorriTo.Model
{
    public class CommentInfo
    {
        public string UserName { get; set; }
        public string Content { get; set; }
        public double Score { get; set; }
        public DateTime Datetime { get; set; }
    }
}
