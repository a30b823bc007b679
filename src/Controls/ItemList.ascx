<%@ Control Language="C#" CodeFile="ItemList.ascx.cs" Inherits="Controls_ItemList" %>
<asp:Repeater ID="Items" runat="server">
    <ItemTemplate><p><a href='/Items.aspx?id=<%# Eval("ItemId") %>'><%# Eval("Name") %></a> ￥<%# Eval("Price", "{0:0.00}") %></p></ItemTemplate>
</asp:Repeater>
