/*
 * Lists the favorites stored in the user's profile and lets each one be deleted. RepDataBind shows
 * the items, or shows the empty-tip label when there are none. CartItem_Command removes the item
 * named by its command argument, saves the profile, and then redirects to the same URL so the page
 * loads again.
 */
using System;
using System.Web.UI.WebControls;
using NorriTo.Model;

public partial class Favorites : System.Web.UI.Page
{
	protected void Page_Load(object sender, EventArgs e)
    {
        if (!Page.IsPostBack)
        {
            RepDataBind();
        }
    }

    private void RepDataBind()
    {
        var items = this.Profile.FavoriteList.FavoriteItems;
        if (items.Count > 0)
        {
            RepFavoriteList.DataSource = items;
            RepFavoriteList.DataBind();
        }
        else
        {
            LabelEmptyTip.Visible = true;
        }
    }

    protected void CartItem_Command(object sender, CommandEventArgs e)
    {
        // CommandArgument must hold a numeric item id, or int.Parse throws.
        int id = int.Parse(e.CommandArgument.ToString());
        switch (e.CommandName)
        {
            case "Del":
                this.Profile.FavoriteList.Remove(id);
                break;
        }
        this.Profile.Save();
        RepDataBind();
        Response.Redirect(Request.Url.ToString());
    }
}
