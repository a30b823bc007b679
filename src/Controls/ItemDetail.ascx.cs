using System;
using NorriTo.Model;

// The item of ?id= (null when there is none) with a button that adds it to the favourites.
public partial class Controls_ItemDetail : System.Web.UI.UserControl
{
    public ItemInfo Item;

    /// <summary>
    /// Loaded in Init so that Item is already set when Load and the button handlers run; an unknown
    /// id gives null.
    /// </summary>
    protected void Page_Init(object sender, EventArgs e)
    {
        int id;
        int.TryParse(Request.QueryString["id"], out id);
        Item = new NorriTo.BLL.Item().GetItem(id);
    }

    protected void AddFavorite_Click(object sender, EventArgs e)
    {
        ProfileCommon profile = (ProfileCommon)Context.Profile;
        profile.FavoriteList.Add(Item.ItemId);
        profile.Save();
    }
}
