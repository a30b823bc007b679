/*
 * Shows one shop chosen by the "id" query value. Page_Load fetches the shop, passes its coupon URL
 * to CouponPanel, and sends the visitor to the error page unless the shop has type 1 or 2. It then
 * sets the Comment control to the "shop" type and tells ShopDetail to show the shipping time.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using NorriTo.Model;
using NorriTo.BLL;
using NorriTo.Web;


public partial class Shop : System.Web.UI.Page
{
    NorriTo.BLL.Shop shop = new NorriTo.BLL.Shop();
    protected void Page_Load(object sender, EventArgs e)
    {
        try
        {
            int shopId = int.Parse(Request.QueryString["id"].Trim());
            ShopInfo currentShop = shop.GetShop(shopId);
            this.CouponPanel.CouponUrl = currentShop.CouponUrl;
            // Types 1 and 2 are the two entries that shopFlagName maps to the Shop page.
            if (currentShop.ShopTypeId != 1 && currentShop.ShopTypeId != 2)
            {
                WebUtility.ReDirectToErrorOperate(this.Context);
            }
        }
        catch
        {
            WebUtility.ReDirectToErrorOperate(this.Context);
            // After a bad id or a failed lookup, this return keeps the control setup below from
            // running.
            return;
        }

        Comment.commentType = "shop";
        ShopDetail.showShippingTime = true;
    }
}
