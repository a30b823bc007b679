/*
 * One advert with its shop's id, type and name, as filled by Advertisement.Read; Detail and Image
 * may be null.
 */
using System;

namespace NorriTo.Model
{
    public class AdvertisementInfo
    {
        public int Id { get; set; }
        public int ShopId { get; set; }
        public int ShopTypeId { get; set; }
        public string ShopName { get; set; }
        public string Detail { get; set; }
        public string Image { get; set; }
        public DateTime Datetime { get; set; }
        public DateTime EndDatetime { get; set; }
    }
}
