<%@ Page Language="C#" CodeFile="Login.aspx.cs" Inherits="Account_Login" %>
<asp:Content ContentPlaceHolderID="Main" runat="server">
    <p>用户名 <asp:TextBox ID="UserName" runat="server" /></p>
    <p>密码 <asp:TextBox ID="Password" runat="server" TextMode="Password" /></p>
    <asp:Button ID="LoginButton" runat="server" Text="登录" OnClick="LoginButton_Click" />
    <asp:Label ID="Message" runat="server" />
</asp:Content>
