<%@ Control Language="C#" CodeFile="ShopList.ascx.cs" Inherits="Controls_ShopList" %>
<asp:Repeater ID="Shops" runat="server">
    <ItemTemplate><p><a href='<%# ShopUrl((NorriTo.Model.ShopInfo)Container.DataItem) %>'><%# Eval("Name") %></a></p></ItemTemplate>
</asp:Repeater>
