/*
 * Shows one shop's room page. On first load it checks that the id in the query string names a shop
 * whose type id is 5, and passes that shop's coupon link to the coupon panel. It then gives the
 * room list every item of the shop whose Status is true.
 */
using System;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Collections.Generic;
using NorriTo.BLL;
using NorriTo.Model;
using NorriTo.Web;

public partial class Hotel : System.Web.UI.Page
{
    protected void Page_Load( object sender, EventArgs e )
    {
        if( !IsPostBack )
        {
            this.Validate();
            this.RoomsDataBind();
        }
    }

    //判断id是否正确
    public void Validate()
    {
        try
        {
            int shopId = int.Parse( Request.QueryString["id"].Trim() );
            NorriTo.BLL.Shop shopBll = new NorriTo.BLL.Shop();
            ShopInfo shopInfo = shopBll.GetShop( shopId );

            //优惠券
            CouponPanel.CouponUrl = shopInfo.CouponUrl;

            if( shopInfo.ShopTypeId != 5 )
            {
                // Throwing here sends a wrong shop type into the same catch as a missing or
                // non-numeric id, so every one of these cases ends on the error page.
                throw new Exception();
            }
        }
        catch
        {
            WebUtility.ReDirectToErrorOperate( Context );
        }
    }

    // 客房列表
    public void RoomsDataBind()
    {
        int shopId = int.Parse( Request.QueryString["id"].Trim() );
        Item itemBll = new Item();
        IList<ItemInfo> items = itemBll.GetItemsByShop( shopId );

        IList<ItemInfo> visitedItems = new List<ItemInfo>();
        foreach( ItemInfo info in items )
        {
            if( info.Status )
            {
                visitedItems.Add( info );
            }
        }
        RoomList.DataSource = visitedItems;
    }
}
