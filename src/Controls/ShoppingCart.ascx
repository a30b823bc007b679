<%@ Control Language="C#" CodeFile="ShoppingCart.ascx.cs" Inherits="Controls_ShoppingCart" %>
<asp:Repeater ID="CartItems" runat="server">
    <ItemTemplate><p><a href='/Items.aspx?id=<%# Eval("ItemId") %>'><%# Eval("Name") %></a> ￥<%# Eval("UnitCost", "{0:0.00}") %> × <%# Eval("Quantity") %></p></ItemTemplate>
</asp:Repeater>
