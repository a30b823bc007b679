<%@ Control Language="C#" CodeFile="CouponPanel.ascx.cs" Inherits="Controls_CouponPanel" %>
<% if (!string.IsNullOrEmpty(CouponUrl)) { %><p><a href="<%= CouponUrl %>">优惠券</a></p><% } %>
