/*
 * Shows one life-service shop chosen by the "id" query value. On the first load, Validate fetches
 * the shop, passes its coupon URL to CouponPanel, and sends the visitor to the error page unless
 * the shop has type 4. ItemsDataBind then keeps the shop's items whose Status is set and assigns
 * them as LifeList's data source.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using NorriTo.Model;
using NorriTo.BLL;
using NorriTo.Web;

public partial class Life : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!Page.IsPostBack)
        {
            Validate();
            ItemsDataBind();
        }
    }

    public void Validate()
    {
        try
        {
            int shopId = int.Parse(Request.QueryString["id"].Trim());
            NorriTo.BLL.Shop shop = new NorriTo.BLL.Shop();
            ShopInfo currentShop = shop.GetShop(shopId);
            this.CouponPanel.CouponUrl = currentShop.CouponUrl;
            // Only type 4, the "Life" entry in the shops' type table, is accepted here.
            if (currentShop.ShopTypeId != 4)
            {
                // Throwing routes a wrong shop type into the same catch as a bad id or a failed
                // lookup.
                throw new Exception();
            }
        }
        catch
        {
            WebUtility.ReDirectToErrorOperate(this.Context);
        }
    }

    public void ItemsDataBind()
    {
        // The query id is parsed again here, independently of Validate.
        int shopid = int.Parse(Request.QueryString["id"].Trim());
        Item item = new Item();
        IList<ItemInfo> itemsinfo = item.GetItemsByShop(shopid);
        List<ItemInfo> itemlist = new List<ItemInfo>();
        // Items whose Status flag is not set are left out.
        foreach (ItemInfo info in itemsinfo)
        {
            if (info.Status)
            {
                itemlist.Add(info);
            }
        }
        // Only DataSource is assigned; no DataBind call is made in this method.
        LifeList.DataSource = itemlist;
    }
}
