using System;
using NorriTo.Model;

// Binds a phone number to the signed-in account, then goes back to ReturnUrl.
public partial class Account_Bind : System.Web.UI.Page
{
    protected void BindButton_Click(object sender, EventArgs e)
    {
        Profile.AccountInfo = new AccountInfo { Phone = Phone.Text.Trim() };
        Profile.Save();
        Response.Redirect(Request.QueryString["ReturnUrl"] ?? "~/", true);
    }
}
