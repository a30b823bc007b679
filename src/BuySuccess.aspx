<%@ Page Language="C#" CodeFile="BuySuccess.aspx.cs" Inherits="BuySuccess" %>
<asp:Content ContentPlaceHolderID="Main" runat="server">
    <h2>下单成功</h2>
    <asp:HyperLink ID="backtoshoppage" runat="server" NavigateUrl="~/" Text="返回" />
</asp:Content>
