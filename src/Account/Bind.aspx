<%@ Page Language="C#" CodeFile="Bind.aspx.cs" Inherits="Account_Bind" %>
<asp:Content ContentPlaceHolderID="Main" runat="server">
    <p>手机号 <asp:TextBox ID="Phone" runat="server" /></p>
    <asp:Button ID="BindButton" runat="server" Text="绑定" OnClick="BindButton_Click" />
</asp:Content>
