using System;
using System.Linq;

// The cart's lines of the shop shopId; every line when shopId is 0.
public partial class Controls_ShoppingCart : System.Web.UI.UserControl
{
    public int shopId;

    /// <summary>
    /// PreRender runs after click handlers, so lines changed during this request are shown.
    /// </summary>
    protected void Page_PreRender(object sender, EventArgs e)
    {
        CartItems.DataSource = ((ProfileCommon)Context.Profile).ShoppingCart.CartItems.Where(item => shopId == 0 || item.ShopId == shopId).ToList();
        CartItems.DataBind();
    }
}
