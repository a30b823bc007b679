/*
 * Finds on-sale items and enabled shops whose names contain any of the keywords. It builds one
 * OR'd LIKE clause and uses it for both queries, binding the same %word% patterns to each.
 */
using System.Collections.Generic;
using System.Linq;
using NorriTo.BLL;
using NorriTo.Model;

namespace NorriTo.Search
{
    public class SearchInfo
    {
        public IList<ItemInfo> Items { get; set; }
        public IList<ShopInfo> Shops { get; set; }
    }

    public static class SearchHelper
    {
        // the enabled shops and the items on sale whose name holds any of the keywords
        public static SearchInfo Search(string[] keywords)
        {
            if (keywords.Length == 0)
            {
                // With no keywords the OR clause would be empty, so empty lists are returned
                // without querying.
                return new SearchInfo { Items = new List<ItemInfo>(), Shops = new List<ShopInfo>() };
            }
            // Builds a format string with a {0} placeholder for the table alias. For example, two
            // keywords give "{0}.Name LIKE @p0 OR {0}.Name LIKE @p1", later filled with i or s.
            string names = string.Join(" OR ", keywords.Select((word, i) => string.Format("{{0}}.Name LIKE @p{0}", i)).ToArray());
            object[] patterns = keywords.Select(word => (object)("%" + word + "%")).ToArray();
            return new SearchInfo
            {
                Items = SqlHelper.Query(Item.SELECT + "WHERE i.Status AND (" + string.Format(names, "i") + ") ORDER BY i.ItemId", Item.Read, patterns),
                Shops = SqlHelper.Query(Shop.SELECT + "WHERE s.Enable AND (" + string.Format(names, "s") + ") ORDER BY s.ShopId", Shop.Read, patterns)
            };
        }
    }
}
