using System;
using System.Collections.Generic;
using NorriTo.Model;

// One block of the home page: a title linked to its list page and the adverts given by the page.
public partial class Controls_IndexPageAdvertisementDisplay : System.Web.UI.UserControl
{
    public string Title;
    public string SideBarColor;
    public string TitleUrl;
    public IList<AdvertisementInfo> Advertisments;

    protected void Page_Load(object sender, EventArgs e)
    {
        // The page's Load runs before this one, so the page must set Advertisments by then.
        AdvertList.DataSource = Advertisments;
        AdvertList.DataBind();
    }
}
