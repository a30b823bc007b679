/*
 * Manages the cart stored in the user profile: a first request with an item id adds that item, the
 * clear button empties the cart, and the checkout button turns the cart into orders. Checkout
 * needs a signed-in user with a bound phone. It builds one order per shop, inserts the orders in
 * turn, and only on full success sets a cookie and empties the cart.
 */
using System;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using NorriTo.Web;
using NorriTo.BLL;
using NorriTo.Model;
using System.Collections.Generic;

public partial class ShoppingCart : System.Web.UI.Page
{

    protected void Page_PreInit( object sender, EventArgs e )
    {
        if( !this.IsPostBack )
        {
            if( Request.QueryString["item"] != null )
            {
                int itemId = int.Parse( Request.QueryString["item"] );
                if( itemId > 0 )
                {
                    // Adds one unit and saves. Redirecting to the bare page drops the item
                    // parameter, so reloading the cart does not add the item again. A non-numeric
                    // value makes int.Parse throw.
                    Profile.ShoppingCart.Add( itemId, 1 );
                    Profile.Save();

                    Response.Redirect( "~/ShoppingCart.aspx", true );
                }
            }
        }
    }

    protected void clear_shoppingcart_Click( object sender, EventArgs e )
    {
        if( this.User.Identity.IsAuthenticated )
        {
            this.Profile.ShoppingCart.Clear();
            this.Profile.Save();
            Response.Redirect( Request.Url.ToString() );
        }
        else
        {
            Response.Redirect( "~/Account/Login.aspx", true );
        }
    }

    protected void jiuzhexie_Click( object sender, EventArgs e )
    {
        //保存return路径
        WebUtility.SetCookies( Context, "returnUrl", Request.Url.ToString(), 1 );

        //判断是否验证
        if( !Context.User.Identity.IsAuthenticated )
        {
            // Redirect without an endResponse argument ends the response, so nothing below runs
            // for guests or for users with no phone.
            Response.Redirect( "~/Account/Login.aspx?ReturnUrl=" + HttpUtility.HtmlEncode( Request.Url ));
        }

        //判断是否绑定了手机，没绑定
        if( String.IsNullOrEmpty( Profile.AccountInfo.Phone ) )
        {
            Response.Redirect( "~/Account/Bind.aspx?ReturnUrl=" + HttpUtility.HtmlEncode( Request.Url ));
        }
        //插入订单
        NorriTo.BLL.Order order = new NorriTo.BLL.Order();
        IDictionary<int, NorriTo.Model.OrderInfo> orders = new Dictionary<int, NorriTo.Model.OrderInfo>();
        //登录，创建订单
        if( User.Identity.IsAuthenticated )
        {
            ICollection<NorriTo.Model.CartItemInfo> items = Profile.ShoppingCart.CartItems;
            foreach( NorriTo.Model.CartItemInfo item in items )
            {
                NorriTo.Model.OrderInfo orderInfo;
                // Orders are keyed by shop id: the first cart line of a shop creates its order
                // with a zero total, and later lines of that shop reuse it.
                if( !orders.TryGetValue( item.ShopId, out orderInfo ) )
                {
                    orderInfo = new NorriTo.Model.OrderInfo( Profile.UserId,
                            item.ShopId,
                            DateTime.Now,
                            this.Profile.UserName,
                            1,
                            "无指定地点",
                            0M,
                            110,
                            1,
                            Profile.AccountInfo.Phone,
                            new List<NorriTo.Model.LineItemInfo>() );
                    orders.Add( item.ShopId, orderInfo );
                }
                NorriTo.Model.LineItemInfo lineItem = new NorriTo.Model.LineItemInfo( orderInfo.Items.Count,
                        item.ItemId,
                        item.Name,
                        item.Quantity,
                        item.UnitCost );
                orderInfo.Items.Add( lineItem );
                orderInfo.TotalPrice += item.Quantity * item.UnitCost;
            }
        }
        bool success = true;
        foreach( NorriTo.Model.OrderInfo orderInfo in orders.Values )
        {
            // An insert result of 0 counts as failure and stops the loop. An empty cart gives no
            // orders, so success stays true.
            if( order.Insert( orderInfo ) == 0 )
            {
                success = false;
                break;
            }
        }
        if( success )
        {
            // 主要查cookie值，保证下一页不被用作跳板
            WebUtility.SetCookies( Context, "buysuccess", "success", 1 );
            Profile.ShoppingCart.Clear();
            Profile.Save();
        }
        Response.Redirect( "~/BuySuccess.aspx", true );
    }
}
