/*
 * Saves an order and its lines on one connection inside one transaction, so either every row is
 * written or none is.
 */
using System;
using Mono.Data.Sqlite;
using NorriTo.Model;

namespace NorriTo.BLL
{
    public class Order
    {
        // Writes the order and its line items in one transaction; returns the new order's id, 0 on failure.
        public int Insert(OrderInfo order)
        {
            using (SqliteConnection conn = SqlHelper.Open())
            using (SqliteTransaction tx = conn.BeginTransaction())
            {
                try
                {
                    // The trailing SELECT last_insert_rowid() returns the new Orders row id on
                    // this same connection, and that id links each LineItem to the order.
                    int orderId = Convert.ToInt32(SqlHelper.Command(conn, "INSERT INTO Orders (UserId, ShopId, Date, UserName, Status, Address, TotalPrice, AreaId, PayType, Phone) "
                        + "VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9); SELECT last_insert_rowid()", order.UserId, order.ShopId, order.Date, order.UserName,
                        order.Status, order.Address, order.TotalPrice, order.AreaId, order.PayType, order.Phone).ExecuteScalar());
                    foreach (LineItemInfo line in order.Items)
                    {
                        // Values go in the table's column order, starting with the order id; the
                        // commands run on conn, where the transaction is open.
                        SqlHelper.Command(conn, "INSERT INTO LineItem VALUES (@p0, @p1, @p2, @p3, @p4, @p5)",
                            orderId, line.Line, line.ItemId, line.Name, line.Quantity, line.UnitCost).ExecuteNonQuery();
                    }
                    tx.Commit();
                    return orderId;
                }
                catch (SqliteException)
                {
                    // Only SqliteException is caught. The rollback discards any rows already
                    // written, and 0 tells the caller the save failed.
                    tx.Rollback();
                    return 0;
                }
            }
        }
    }
}
