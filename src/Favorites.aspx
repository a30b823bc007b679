<%@ Page Language="C#" CodeFile="Favorites.aspx.cs" Inherits="Favorites" %>
<asp:Content ContentPlaceHolderID="Main" runat="server">
    <asp:Label ID="LabelEmptyTip" runat="server" Visible="false" Text="收藏夹是空的" />
    <asp:Repeater ID="RepFavoriteList" runat="server">
        <ItemTemplate><p><a href='Items.aspx?id=<%# Eval("ItemId") %>'><%# Eval("Name") %></a> ￥<%# Eval("Price", "{0:0.00}") %>
            <asp:LinkButton ID="Del" runat="server" CommandName="Del" CommandArgument='<%# Eval("ItemId") %>' OnCommand="CartItem_Command" Text="删除" /></p></ItemTemplate>
    </asp:Repeater>
</asp:Content>
