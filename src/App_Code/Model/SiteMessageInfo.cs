/*
 * One message-board message, filled by SiteMessage.GetAllMessage.
 */
using System;

namespace NorriTo.Model
{
    public class SiteMessageInfo
    {
        public string Author { get; set; }
        public string Content { get; set; }
        public DateTime Datetime { get; set; }
    }
}
