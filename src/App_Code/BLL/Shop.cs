/*
 * Reads shops, either one by id or those of one type that serve a given school, and maps each row
 * to ShopInfo with Read.
 */
using System.Collections.Generic;
using System.Data;
using NorriTo.Model;

namespace NorriTo.BLL
{
    public class Shop
    {
        internal const string SELECT = "SELECT s.ShopId, s.ShopTypeId, s.Name, s.Address, s.Phone, s.ShippingTime, s.CouponUrl, s.Enable FROM Shop s ";

        public ShopInfo GetShop(int id)
        {
            return SqlHelper.QueryFirst(SELECT + "WHERE s.ShopId = @p0", Read, id);
        }

        // a negative schoolId: the shops of every school
        public IList<ShopInfo> GetShopByServiceAreaAndType(int schoolId, int shopTypeId)
        {
            // Arguments bind in order, so @p0 is schoolId and @p1 is shopTypeId. With schoolId -1,
            // the @p0 < 0 test is true and the service-area subquery no longer filters.
            return SqlHelper.Query(SELECT + "WHERE s.ShopTypeId = @p1 AND (@p0 < 0 OR s.ShopId IN "
                + "(SELECT ShopId FROM ShopServiceArea WHERE SchoolId = @p0)) ORDER BY s.ShopId", Read, schoolId, shopTypeId);
        }

        internal static ShopInfo Read(IDataRecord r)
        {
            // Address, Phone, ShippingTime and CouponUrl may be NULL and come back as null.
            return new ShopInfo
            {
                ShopId = r.GetInt32(0),
                ShopTypeId = r.GetInt32(1),
                Name = r.GetString(2),
                Address = r[3] as string,
                Phone = r[4] as string,
                ShippingTime = r[5] as string,
                CouponUrl = r[6] as string,
                Enable = r.GetBoolean(7)
            };
        }
    }
}
