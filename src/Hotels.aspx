<%@ Page Language="C#" CodeFile="Hotels.aspx.cs" Inherits="Hotels" %>
<asp:Content ContentPlaceHolderID="Main" runat="server">
    <asp:Repeater ID="RepAdvertList" runat="server" OnItemDataBound="RepAdvertList_ItemDataBound">
        <ItemTemplate><p><asp:HyperLink ID="LINK_TO" runat="server" Text='<%# Eval("Detail") %>' /></p></ItemTemplate>
    </asp:Repeater>
    <asp:Panel ID="PanelItemIsNull" runat="server">暂无商家</asp:Panel>
    <asp:Repeater ID="HotelsRepeater" runat="server" OnItemDataBound="HotelsRepeater_ItemDataBound">
        <ItemTemplate>
            <p><a href='Hotel.aspx?id=<%# Eval("ShopId") %>'><%# Eval("Name") %></a>
            <asp:Label ID="Label_Shop_Score" runat="server" /></p>
            <asp:Panel ID="Label_Shop_Star" runat="server" />
        </ItemTemplate>
    </asp:Repeater>
</asp:Content>
