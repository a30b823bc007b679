using System;
using NorriTo.Model;

// Binds a phone number to the signed-in account, then goes back to ReturnUrl when it is on this site.
public partial class Account_Bind : System.Web.UI.Page
{
    protected void BindButton_Click(object sender, EventArgs e)
    {
        Profile.AccountInfo = new AccountInfo { Phone = Phone.Text.Trim() };
        Profile.Save();
        Uri returnUrl;
        if (Uri.TryCreate(Request.Url, Request.QueryString["ReturnUrl"], out returnUrl) && returnUrl.Authority == Request.Url.Authority)
        {
            Response.Redirect(returnUrl.AbsoluteUri, true);
        }
        else
        {
            Response.Redirect("~/Default.aspx", true);
        }
    }
}
