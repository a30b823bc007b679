/*
 * Shows one advertisement chosen by the "id" query value. Page_Load parses the id, and on the
 * first load AdDataBind fetches the ad through the Advertisement service and fills the shop link,
 * image link, body, date and image controls. A non-numeric id or an unknown ad sends the browser
 * to the not-found page.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using NorriTo.Model;
using NorriTo.BLL;

public partial class Ad : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        try
        {
            adId = int.Parse(Request.QueryString["id"]);
        }
        catch
        {
            Response.Redirect("~/ErrorPage/PageNotFound.aspx");
        }
        if (!Page.IsPostBack)
        {
            AdDataBind();
        }
    }

    private void AdDataBind()
    {
        // An id of 0 skips the lookup, and the controls keep their markup values.
        if (adId != 0)
        {
            AdvertisementInfo currentAd = advert.GetAdvertisement(adId);
            if (currentAd == null)
            {
                Response.Redirect("~/ErrorPage/PageNotFound.aspx");
            }
            // ShopTypeId indexes shopFlagName, so it must be within 0 to 5. For example, type 3
            // gives "Medium" and a link of "~/Medium.aspx?id=" followed by the shop id.
            string shopTypeName = shopFlagName[currentAd.ShopTypeId];
            LINK_TO.NavigateUrl = string.Format("~/{0}.aspx?id={1}", shopTypeName, currentAd.ShopId);
            Link_to_byimg.NavigateUrl = string.Format("~/{0}.aspx?id={1}", shopTypeName, currentAd.ShopId);
            LINK_TO.Text = currentAd.ShopName;
            LabelBody.Text = currentAd.Detail;
            LabelStartTime.Text = currentAd.Datetime.ToShortDateString();
            LabelEndTime.Text = currentAd.EndDatetime.ToShortDateString();
            ADPageImage.ImageUrl = currentAd.Image;
        }
    }

    /// <summary>
    /// Maps a shop type id to the page that shows that kind of shop. Types 1 and 2 both open
    /// Shop.aspx.
    /// </summary>
    private string[] shopFlagName = { "none", "Shop", "Shop", "Medium", "Life", "Hotel" };
    Advertisement advert = new Advertisement();
    private int adId;
}
