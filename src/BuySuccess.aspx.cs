/*
 * Backs the purchase-success page. It points the back link at the returnUrl cookie when that
 * cookie is set, and empties the buysuccess cookie once it reads "success", so the flag is used a
 * single time.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using NorriTo.Web;

public partial class BuySuccess : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        string strSuccess = WebUtility.GetCookies(Context, "buysuccess");
        string returnUrl = WebUtility.GetCookies(Context, "returnUrl");
        if (!string.IsNullOrEmpty(returnUrl))
        {
            backtoshoppage.NavigateUrl = returnUrl;
        }
        if (!string.IsNullOrEmpty(strSuccess) && strSuccess == "success")
        {
            WebUtility.SetCookies(Context, "buysuccess", "", 7);
        }
    }
}
