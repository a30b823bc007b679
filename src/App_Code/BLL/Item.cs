/*
 * Reads items joined with their shop and the shop's type, so that each ItemInfo carries the type
 * name.
 */
using System.Collections.Generic;
using System.Data;
using NorriTo.Model;

namespace NorriTo.BLL
{
    public class Item
    {
        /// <summary>
        /// Internal so that the search can reuse it with its own WHERE clause; Read expects this
        /// column order.
        /// </summary>
        internal const string SELECT = "SELECT i.ItemId, i.ShopId, i.Name, i.Price, i.Status, t.Name FROM Item i "
            + "JOIN Shop s ON s.ShopId = i.ShopId JOIN ShopType t ON t.ShopTypeId = s.ShopTypeId ";

        public ItemInfo GetItem(int id)
        {
            return SqlHelper.QueryFirst(SELECT + "WHERE i.ItemId = @p0", Read, id);
        }

        public IList<ItemInfo> GetItemsByShop(int shopId)
        {
            return SqlHelper.Query(SELECT + "WHERE i.ShopId = @p0 ORDER BY i.ItemId", Read, shopId);
        }

        /// <summary>
        /// Name and the type name use GetString, so those columns need non-null values.
        /// </summary>
        internal static ItemInfo Read(IDataRecord r)
        {
            return new ItemInfo
            {
                ItemId = r.GetInt32(0),
                ShopId = r.GetInt32(1),
                Name = r.GetString(2),
                Price = r.GetDecimal(3),
                Status = r.GetBoolean(4),
                ShopType = r.GetString(5)
            };
        }
    }
}
