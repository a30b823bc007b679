<%@ Page Language="C#" CodeFile="ShoppingCart.aspx.cs" Inherits="ShoppingCart" %>
<%@ Register TagPrefix="uc" TagName="ShoppingCart" Src="~/Controls/ShoppingCart.ascx" %>
<asp:Content ContentPlaceHolderID="Main" runat="server">
    <uc:ShoppingCart ID="Cart" runat="server" />
    <asp:Button ID="clear_shoppingcart" runat="server" Text="清空购物车" OnClick="clear_shoppingcart_Click" />
    <asp:Button ID="jiuzhexie" runat="server" Text="就这些，下单" OnClick="jiuzhexie_Click" />
</asp:Content>
