<%@ Control Language="C#" CodeFile="CommentList.ascx.cs" Inherits="Controls_CommentList" %>
<h3>评论</h3>
<asp:Repeater ID="Comments" runat="server">
    <ItemTemplate><p><%# Eval("UserName") %> <%# Eval("Score") %>星 <%# Eval("Datetime", "{0:d}") %>：<%# Eval("Content") %></p></ItemTemplate>
</asp:Repeater>
