using System;
using System.Web.Security;
using NorriTo.Web;

// Stand-in for the sign-in service: the accounts are the <credentials> of web.config.
// It goes back to ReturnUrl only when that is on this site.
public partial class Account_Login : System.Web.UI.Page
{
    protected void LoginButton_Click(object sender, EventArgs e)
    {
        if (FormsAuthentication.Authenticate(UserName.Text, Password.Text))
        {
            // GetRedirectUrl yields ReturnUrl or the default page, and RedirectFromLoginPage would
            // follow it blindly, so it is checked first.
            if (WebUtility.GetLocalUrl(Context, FormsAuthentication.GetRedirectUrl(UserName.Text, false)) != null)
            {
                FormsAuthentication.RedirectFromLoginPage(UserName.Text, false);
            }
            else
            {
                // Signs in without following ReturnUrl, because that address is off this site.
                FormsAuthentication.SetAuthCookie(UserName.Text, false);
                Response.Redirect("~/Default.aspx", true);
            }
        }
        else
        {
            Message.Text = "用户名或密码错误";
        }
    }
}
