/*
 * Reads every message-board message, newest first.
 */
using System.Collections.Generic;
using NorriTo.Model;

namespace NorriTo.BLL
{
    public class SiteMessage
    {
        // newest first
        public IList<SiteMessageInfo> GetAllMessage()
        {
            // Id DESC breaks ties between messages with the same Datetime, which keeps the order
            // stable.
            return SqlHelper.Query("SELECT Author, Content, Datetime FROM SiteMessage ORDER BY Datetime DESC, Id DESC",
                r => new SiteMessageInfo { Author = r[0] as string, Content = r[1] as string, Datetime = r.GetDateTime(2) });
        }
    }
}
