<%@ Control Language="C#" CodeFile="ShopDetail.ascx.cs" Inherits="Controls_ShopDetail" %>
<h2><%= shop.Name %></h2>
<p>地址：<%= shop.Address %> 电话：<%= shop.Phone %></p>
<% if (showShippingTime) { %><p>送餐时间：<%= shop.ShippingTime %></p><% } %>
