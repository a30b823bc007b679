/*
 * Shows every site message. On each request, postbacks included, Page_Load loads all messages and
 * binds them to the SiteMessages repeater. The item handler then hands each row's
 * SiteMessageDisplay control its message record to render.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using NorriTo.BLL;
using NorriTo.Model;
using NorriTo.Configuration;

public partial class MessageBoard_MessageBoard : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
       
        SiteMessage siteMessage = new SiteMessage();
        SiteMessages.DataSource = siteMessage.GetAllMessage();
        SiteMessages.DataBind();
    }
    protected void SiteMessages_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        Controls_SiteMessageDisplay siteMessageCtrl = e.Item.FindControl("SiteMessage1") as Controls_SiteMessageDisplay;
        // Rows without a SiteMessage1 control, such as header or footer rows, get null from the as
        // cast and are skipped.
        if(siteMessageCtrl != null)
        { 
            siteMessageCtrl.SiteMessageInfo = (SiteMessageInfo)e.Item.DataItem;
        }
    }
}
