using System;
using NorriTo.Model;

// The name, address and phone of the shop of ?id=, and its shipping time when showShippingTime.
public partial class Controls_ShopDetail : System.Web.UI.UserControl
{
    public bool showShippingTime;
    protected ShopInfo shop;

    protected void Page_Load(object sender, EventArgs e)
    {
        // int.Parse throws on a missing or non-numeric id; an unknown id leaves shop null.
        shop = new NorriTo.BLL.Shop().GetShop(int.Parse(Request.QueryString["id"]));
    }
}
