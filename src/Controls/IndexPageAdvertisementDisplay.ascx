<%@ Control Language="C#" CodeFile="IndexPageAdvertisementDisplay.ascx.cs" Inherits="Controls_IndexPageAdvertisementDisplay" %>
<div style="background:<%= SideBarColor %>">
    <h3><a href="<%= TitleUrl %>"><%= Title %></a></h3>
    <asp:Repeater ID="AdvertList" runat="server">
        <ItemTemplate><p><a href='/Ad.aspx?id=<%# Eval("Id") %>'><%# Eval("ShopName") %></a> <%# Eval("Detail") %></p></ItemTemplate>
    </asp:Repeater>
</div>
