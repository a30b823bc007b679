// A link to the shop's coupon, when it has one.
public partial class Controls_CouponPanel : System.Web.UI.UserControl
{
    /// <summary>
    /// Set by the hosting page; the markup shows the link from it.
    /// </summary>
    public string CouponUrl;
}
