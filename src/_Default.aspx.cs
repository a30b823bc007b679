/*
 * Home page: on first load it fills the top advertisement repeater and three category panels from
 * one Advertisement object. Each repeater row links to Ad.aspx with the advertisement id.
 */
using System;
using System.Configuration;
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

public partial class _Default : System.Web.UI.Page
{

    protected void Page_Load( object sender, EventArgs e )
    {
        if( !this.IsPostBack )
        {
            AdvertDataBind();
            AdvertDisplaysDataBind();
        }
    }

    private void AdvertDataBind()
    {
        if( advert == null )
        {
            advert = new Advertisement();
        }
        int count = 0;
        // The number of top advertisements comes from the HomeTopAdvertCount app setting; a
        // missing or non-integer value falls back to 6.
        if( !int.TryParse( System.Configuration.ConfigurationManager.AppSettings["HomeTopAdvertCount"], out count ) )
        {
            count = 6;
        }

        RepAdvertList.DataSource = advert.GetAdvertisementsByPriority( 10, 10, count, false );
        RepAdvertList.DataBind();
    }
    private NorriTo.BLL.Advertisement advert = new NorriTo.BLL.Advertisement();
    /// <summary>
    /// Indexed by ShopTypeId, so valid type ids run from 0 to 5. For example, type 5 maps to
    /// "Hotel", the page that accepts only type 5 shops.
    /// </summary>
    private string[] shopFlagName = new string[] { "none", "Shop", "Shop", "Medium", "Life", "Hotel" };
    /// <summary>
    /// Holds the page name of the last row bound.
    /// </summary>
    public string shopType = "";
    //广告位
    private void AdvertDisplaysDataBind()
    {
        CanYinIndexPageAdvertisementDisplay.Title = "饿了点餐";
        CanYinIndexPageAdvertisementDisplay.SideBarColor = "url('Images/side_diancan.jpg')";
        CanYinIndexPageAdvertisementDisplay.TitleUrl = "./FastEat.aspx";
        // Each panel gets a title, a side bar image, a title link and its advertisements; the
        // three calls differ only in the type argument 1, 2 or 4.
        CanYinIndexPageAdvertisementDisplay.Advertisments = advert.GetAdvertisementsByPriorityAndType( 5, 9, 1, 6, false );


        MarketIndexPageAdvertisementDisplay.Title = "零食小吃";
        MarketIndexPageAdvertisementDisplay.SideBarColor = "url('Images/side_eat.jpg')";
        MarketIndexPageAdvertisementDisplay.TitleUrl = "./Market.aspx";
        MarketIndexPageAdvertisementDisplay.Advertisments = advert.GetAdvertisementsByPriorityAndType( 5, 9, 2, 6, false );


        BenDiIndexPageAdvertisementDisplay.Title = "水果外卖&鲜花速递";
        BenDiIndexPageAdvertisementDisplay.SideBarColor = "url('Images/side_life.jpg')";
        BenDiIndexPageAdvertisementDisplay.TitleUrl = "./Lifes.aspx";
        BenDiIndexPageAdvertisementDisplay.Advertisments = advert.GetAdvertisementsByPriorityAndType( 5, 9, 4, 6, false );

    }
    protected void RepAdvertList_ItemDataBound( object sender, RepeaterItemEventArgs e )
    {
        // Only data rows carry an advertisement, so header, footer and separator rows are skipped.
        if( e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem )
        {
            HyperLink LINK_TO = (HyperLink)e.Item.FindControl( "LINK_TO" );
            AdvertisementInfo model = (AdvertisementInfo)e.Item.DataItem;

            this.shopType = this.shopFlagName[model.ShopTypeId];
            LINK_TO.NavigateUrl = string.Format( "~/{0}.aspx?id={1}", this.shopType, model.ShopId );
            // This assignment replaces the shop link just built, so each row ends up pointing at
            // Ad.aspx.
            LINK_TO.NavigateUrl = string.Format( "~/Ad.aspx?id={0}", model.Id );
        }
    }
}
