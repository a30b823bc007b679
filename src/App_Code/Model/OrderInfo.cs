/*
 * An order and its lines as passed to Order.Insert; the constructor sets every value, and only
 * TotalPrice can be changed afterwards.
 */
using System;
using System.Collections.Generic;

namespace NorriTo.Model
{
    public class OrderInfo
    {
        public OrderInfo(int userId, int shopId, DateTime date, string userName, int status, string address,
            decimal totalPrice, int areaId, int payType, string phone, IList<LineItemInfo> items)
        {
            UserId = userId;
            ShopId = shopId;
            Date = date;
            UserName = userName;
            Status = status;
            Address = address;
            TotalPrice = totalPrice;
            AreaId = areaId;
            PayType = payType;
            Phone = phone;
            // The list reference is stored as given, so later changes the caller makes to it show
            // up here.
            Items = items;
        }

        public int UserId { get; private set; }
        public int ShopId { get; private set; }
        public DateTime Date { get; private set; }
        public string UserName { get; private set; }
        public int Status { get; private set; }
        public string Address { get; private set; }
        /// <summary>
        /// This is the only public setter; Insert writes whatever value it holds at that time.
        /// </summary>
        public decimal TotalPrice { get; set; }
        public int AreaId { get; private set; }
        public int PayType { get; private set; }
        public string Phone { get; private set; }
        public IList<LineItemInfo> Items { get; private set; }
    }
}
