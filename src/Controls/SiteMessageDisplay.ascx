<%@ Control Language="C#" CodeFile="SiteMessageDisplay.ascx.cs" Inherits="Controls_SiteMessageDisplay" %>
<p><%= SiteMessageInfo.Author %> <%= SiteMessageInfo.Datetime %>：<%= SiteMessageInfo.Content %></p>
