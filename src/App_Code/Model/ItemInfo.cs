using System;

namespace NorriTo.Model
{
    /// <summary>
    /// Serializable because FavoriteList, which the profile keeps, stores whole ItemInfo copies.
    /// </summary>
    [Serializable]
    public class ItemInfo
    {
        public int ItemId { get; set; }
        public int ShopId { get; set; }
        public string Name { get; set; }
        public decimal Price { get; set; }
        // on sale
        public bool Status { get; set; }
        // the name of the shop's type: Shop, Market, Medium, Life or Hotel
        public string ShopType { get; set; }
    }
}
