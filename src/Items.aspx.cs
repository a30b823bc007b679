/*
 * Item detail page: it takes the item from the detail control and hands its shop id to the cart
 * control. It turns on showShoppingCart only for items whose shop type is shop, market or life,
 * ignoring case.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using NorriTo.Model;

public partial class Items : System.Web.UI.Page
{
    private ItemInfo itemInfo;
    public bool showShoppingCart = false;

    protected void Page_Load( object sender, EventArgs e )
    {

        CommentList.commentType = "item";
        itemInfo = ItemDetail.Item;
        if( itemInfo != null )
        {
            ShoppingCart.shopId = itemInfo.ShopId;
            if( itemInfo.ShopType.ToLower().Equals( "shop" ) || itemInfo.ShopType.ToLower().Equals( "market" ) || itemInfo.ShopType.ToLower().Equals( "life" ) )
            {
                showShoppingCart = true;
            }
        }
    }
}
