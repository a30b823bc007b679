/*
 * Reads adverts from the database, each joined with its shop so that the shop's type and name come
 * with it. Both list methods run one filtered query, and Read turns every row into an
 * AdvertisementInfo.
 */
using System;
using System.Collections.Generic;
using System.Data;
using NorriTo.Model;

namespace NorriTo.BLL
{
    public class Advertisement
    {
        /// <summary>
        /// Read depends on this column order, so adding or moving a column means changing the
        /// indexes in Read too.
        /// </summary>
        private const string SELECT = "SELECT a.Id, a.ShopId, s.ShopTypeId, s.Name, a.Detail, a.Image, a.Datetime, a.EndDatetime "
            + "FROM Advertisement a JOIN Shop s ON s.ShopId = a.ShopId ";

        public AdvertisementInfo GetAdvertisement(int id)
        {
            return SqlHelper.QueryFirst(SELECT + "WHERE a.Id = @p0", Read, id);
        }

        public IList<AdvertisementInfo> GetAdvertisementsByPriority(int minPriority, int maxPriority, int count, bool includeExpired)
        {
            // Passing shopTypeId 0 makes the @p2 = 0 test true, so no type filter applies.
            return GetAdvertisementsByPriorityAndType(minPriority, maxPriority, 0, count, includeExpired);
        }

        // shopTypeId 0: every type
        public IList<AdvertisementInfo> GetAdvertisementsByPriorityAndType(int minPriority, int maxPriority, int shopTypeId, int count, bool includeExpired)
        {
            // When includeExpired is false, only adverts ending now or later are kept; count caps
            // the rows, highest priority first and lower id first on ties.
            return SqlHelper.Query(SELECT + "WHERE a.Priority BETWEEN @p0 AND @p1 AND (@p2 = 0 OR s.ShopTypeId = @p2) "
                + "AND (@p3 OR a.EndDatetime >= @p4) ORDER BY a.Priority DESC, a.Id LIMIT @p5",
                Read, minPriority, maxPriority, shopTypeId, includeExpired, DateTime.Now, count);
        }

        /// <summary>
        /// Detail and Image may be NULL and come back as null; the other columns are read with
        /// typed getters and must hold values.
        /// </summary>
        private static AdvertisementInfo Read(IDataRecord r)
        {
            return new AdvertisementInfo
            {
                Id = r.GetInt32(0),
                ShopId = r.GetInt32(1),
                ShopTypeId = r.GetInt32(2),
                ShopName = r.GetString(3),
                Detail = r[4] as string,
                Image = r[5] as string,
                Datetime = r.GetDateTime(6),
                EndDatetime = r.GetDateTime(7)
            };
        }
    }
}
