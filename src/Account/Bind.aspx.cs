using System;
using NorriTo.Model;
using NorriTo.Web;

// Binds a phone number to the signed-in account, then goes back to ReturnUrl when it is on this site.
public partial class Account_Bind : System.Web.UI.Page
{
    protected void BindButton_Click(object sender, EventArgs e)
    {
        Profile.AccountInfo = new AccountInfo { Phone = Phone.Text.Trim() };
        Profile.Save();
        Uri returnUrl = WebUtility.GetLocalUrl(Context, Request.QueryString["ReturnUrl"]);
        // GetLocalUrl gives null for an address on another host, so such a ReturnUrl falls back to
        // the home page.
        Response.Redirect(returnUrl == null ? "~/Default.aspx" : returnUrl.AbsoluteUri, true);
    }
}
