/*
 * One shop as read by Shop.Read; searches and shop lists show it only when Enable is true.
 */
namespace NorriTo.Model
{
    public class ShopInfo
    {
        public int ShopId { get; set; }
        public int ShopTypeId { get; set; }
        public string Name { get; set; }
        public string Address { get; set; }
        public string Phone { get; set; }
        public string ShippingTime { get; set; }
        public string CouponUrl { get; set; }
        public bool Enable { get; set; }
    }
}
