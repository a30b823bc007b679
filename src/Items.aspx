<%@ Page Language="C#" CodeFile="Items.aspx.cs" Inherits="Items" %>
<%@ Register TagPrefix="uc" TagName="ItemDetail" Src="~/Controls/ItemDetail.ascx" %>
<%@ Register TagPrefix="uc" TagName="CommentList" Src="~/Controls/CommentList.ascx" %>
<%@ Register TagPrefix="uc" TagName="ShoppingCart" Src="~/Controls/ShoppingCart.ascx" %>
<asp:Content ContentPlaceHolderID="Main" runat="server">
    <uc:ItemDetail ID="ItemDetail" runat="server" />
    <% if (showShoppingCart) { %>
    <p><a href='ShoppingCart.aspx?item=<%= ItemDetail.Item.ItemId %>'>加入购物车</a></p>
    <uc:ShoppingCart ID="ShoppingCart" runat="server" />
    <% } %>
    <uc:CommentList ID="CommentList" runat="server" />
</asp:Content>
