/*
 * A favourites set kept in the profile and keyed by item id. It holds each item's data as read
 * when the item was added.
 */
using System;
using System.Collections.Generic;
using NorriTo.Model;

namespace NorriTo.BLL
{
    // The favourite items kept in the profile (property FavoriteList).
    [Serializable]
    public class FavoriteList
    {
        private readonly Dictionary<int, ItemInfo> items = new Dictionary<int, ItemInfo>();

        public ICollection<ItemInfo> FavoriteItems
        {
            get { return items.Values; }
        }

        public void Add(int itemId)
        {
            ItemInfo item = new Item().GetItem(itemId);
            if (item != null)
            {
                // The indexer replaces any existing entry, so adding the same id twice keeps one
                // entry with fresh data; unknown ids are skipped.
                items[itemId] = item;
            }
        }

        public void Remove(int itemId)
        {
            items.Remove(itemId);
        }
    }
}
