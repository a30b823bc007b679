/*
 * Lists enabled life-service shops for the visitor's school, with an advertisement strip. On the
 * first load it binds ads to RepAdvertList and enabled type-4 shops to HotelsRepeater. Each shop
 * row then gets its average comment score as a star bar and a label. Each ad row links to Ad.aspx.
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

public partial class Lifes : System.Web.UI.Page
{
    /// <summary>
    /// Starts at 50, but every bound shop row overwrites it with that shop's average score.
    /// </summary>
    public float itemScore = 5.0f * 10f;
    private string[] shopFlagName = { "none", "Shop", "Shop", "Medium", "Life", "Hotel" };
    public string shopType = "";
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!Page.IsPostBack)
        {
            AdvertDataBind();
            HotelDataBind();
        }
    }

    Advertisement advert = new Advertisement();
    NorriTo.BLL.Shop shop = new NorriTo.BLL.Shop();

    private void AdvertDataBind()
    {
        if (advert == null)
        {
            advert = new Advertisement();
        }
        RepAdvertList.DataSource = advert.GetAdvertisementsByPriority(10, 10, 6, false);
        RepAdvertList.DataBind();
    }

    Comment comment = new Comment();

    private void HotelDataBind()
    {

        // A missing or non-numeric SchoolId cookie makes int.Parse throw, and the school falls
        // back to 1.
        int schoolId = 0;
        try
        {
            schoolId = int.Parse(WebUtility.GetCookies(Context, "SchoolId"));
        }
        catch
        {
            schoolId = 1;
        }


        // Type 4 is the "Life" entry in shopFlagName.
        IList<ShopInfo> hotels = shop.GetShopByServiceAreaAndType(schoolId, 4);
        List<ShopInfo> onEnableShops = new List<ShopInfo>();
        // Disabled shops are dropped, so only shops whose Enable flag is set are shown.
        foreach (ShopInfo hotel in hotels)
        {
            if (hotel.Enable)
            {
                onEnableShops.Add(hotel);
            }
        }
        // With no enabled shops, the repeater is never bound and PanelItemIsNull keeps the
        // visibility set in markup.
        if (onEnableShops.Count > 0)
        {
            PanelItemIsNull.Visible = false;
            HotelsRepeater.DataSource = onEnableShops;
            HotelsRepeater.DataBind();
        }
    }
    protected void HotelsRepeater_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        if (comment == null)
        {
            comment = new Comment();
        }
        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            Label scoreLabel = e.Item.FindControl("Label_Shop_Score") as Label;
            Panel starPanel = e.Item.FindControl("Label_Shop_Star") as Panel;
            ShopInfo shop = (ShopInfo)e.Item.DataItem;
            // Average comment score of this shop, read from the Comment service under the "shop"
            // type.
            itemScore = comment.GetAvgScore(shop.ShopId, "shop");

            // Scales a 0–5 score to a bar up to 115 pixels wide. For example, a score of 3 gives 3
            // / 5 × 115 = 69 pixels. The cast to int drops any fraction.
            float width = itemScore / 5 * 115;
            starPanel.Width = Unit.Pixel((int)width);
            // "0.#" keeps at most one decimal, so 5 prints as "5" and 4.5 prints as "4.5".
            scoreLabel.Text = string.Format("{0}星", itemScore.ToString("0.#"));
        }
    }

    protected void RepAdvertList_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            HyperLink LINK_TO = (HyperLink)e.Item.FindControl("LINK_TO");
            AdvertisementInfo Adverts = (AdvertisementInfo)e.Item.DataItem;
            // ShopTypeId must be within 0 to 5 to index shopFlagName.
            shopType = shopFlagName[Adverts.ShopTypeId];
            // The Ad.aspx URL assigned next replaces this one, so the rendered link opens the ad
            // page.
            LINK_TO.NavigateUrl = string.Format("~/{0}.aspx?id={1}", shopType, Adverts.ShopId);
            //图片点击连接
            LINK_TO.NavigateUrl = string.Format("~/Ad.aspx?id={0}", Adverts.Id);
        }
    }
}
