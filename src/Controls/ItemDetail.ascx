<%@ Control Language="C#" CodeFile="ItemDetail.ascx.cs" Inherits="Controls_ItemDetail" %>
<% if (Item != null) { %>
<h2><%= Item.Name %></h2>
<p>￥<%= Item.Price.ToString("0.00") %></p>
<asp:Button ID="AddFavorite" runat="server" Text="收藏" OnClick="AddFavorite_Click" />
<% } %>
