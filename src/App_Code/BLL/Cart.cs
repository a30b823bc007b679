/*
 * A cart kept in the profile that holds one line per item id. The line takes the item's current
 * shop, name and price the first time that item is added, and later adds only raise its quantity.
 */
using System;
using System.Collections.Generic;
using NorriTo.Model;

namespace NorriTo.BLL
{
    // The shopping cart kept in the profile (property ShoppingCart).
    [Serializable]
    public class Cart
    {
        private readonly Dictionary<int, CartItemInfo> items = new Dictionary<int, CartItemInfo>();

        public ICollection<CartItemInfo> CartItems
        {
            get { return items.Values; }
        }

        public void Add(int itemId, int quantity)
        {
            CartItemInfo line;
            if (!items.TryGetValue(itemId, out line))
            {
                ItemInfo item = new Item().GetItem(itemId);
                if (item == null)
                {
                    // An unknown item id is ignored, and nothing is added.
                    return;
                }
                line = new CartItemInfo { ItemId = itemId, ShopId = item.ShopId, Name = item.Name, UnitCost = item.Price };
                items.Add(itemId, line);
            }
            // Example: adding item 1 twice with quantity 1 leaves one line with quantity 2.
            line.Quantity += quantity;
        }

        public void Clear()
        {
            items.Clear();
        }
    }
}
