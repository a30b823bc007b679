using System;
using System.Web.Security;

// Stand-in for the sign-in service: the accounts are the <credentials> of web.config.
public partial class Account_Login : System.Web.UI.Page
{
    protected void LoginButton_Click(object sender, EventArgs e)
    {
        if (FormsAuthentication.Authenticate(UserName.Text, Password.Text))
        {
            FormsAuthentication.RedirectFromLoginPage(UserName.Text, false);
        }
        else
        {
            Message.Text = "用户名或密码错误";
        }
    }
}
