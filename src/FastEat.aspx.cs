/*
 * Lists food shops under an advertisement strip. On the first load it binds the Advertisement
 * service's priority list to RepAdvertList and gives the ShopList control the visitor's school
 * from the schoolId cookie and shop type 1. The ShopList control then does its own listing with
 * those values.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using NorriTo.BLL;
using NorriTo.Model;
using NorriTo.Web;

public partial class FastEat : System.Web.UI.Page
{
    /// <summary>
    /// Shop type id passed to ShopList. It selects the shops this page lists.
    /// </summary>
    private const int SHOP_CANYIN_ID = 1;
    private string[] shopFlagName = { "none", "Shop", "Shop", "Medium", "Life", "Hotel" };
    public string shopType = "";

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!Page.IsPostBack)
        {
            AdvertDataBind();
            SetShopListInfo();
        }
    }

    private void SetShopListInfo()
    {
        string schoolId = WebUtility.GetCookies(Context, "schoolId");
        // A missing or empty cookie becomes -1. A non-numeric value makes int.Parse throw.
        int parsedSchoolId = string.IsNullOrEmpty(schoolId) ? -1 : int.Parse(schoolId);
        ShopList.SchoolId = parsedSchoolId;
        ShopList.ShopTypeId = SHOP_CANYIN_ID;
    }

    Advertisement advert = new Advertisement();

    private void AdvertDataBind()
    {
        if (advert == null)
        {
            advert = new Advertisement();
        }
        RepAdvertList.DataSource = advert.GetAdvertisementsByPriority(10, 10, 6, false);
        RepAdvertList.DataBind();
    }

    protected void RepAdvertList_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            HyperLink LINK_TO = (HyperLink)e.Item.FindControl("LINK_TO");
            AdvertisementInfo Adverts = (AdvertisementInfo)e.Item.DataItem;
            // shopType ends up holding the page name of the last ad bound.
            shopType = shopFlagName[Adverts.ShopTypeId];
            // The Ad.aspx URL assigned next overwrites this one, so each rendered link opens the
            // ad's own page.
            LINK_TO.NavigateUrl = string.Format("~/{0}.aspx?id={1}", shopType, Adverts.ShopId);
            //图片点击连接
            LINK_TO.NavigateUrl = string.Format("~/Ad.aspx?id={0}", Adverts.Id);
        }
    }
}
