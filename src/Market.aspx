<%@ Page Language="C#" CodeFile="Market.aspx.cs" Inherits="Market" %>
<%@ Register TagPrefix="uc" TagName="ShopList" Src="~/Controls/ShopList.ascx" %>
<asp:Content ContentPlaceHolderID="Main" runat="server">
    <asp:Repeater ID="RepAdvertList" runat="server" OnItemDataBound="RepAdvertList_ItemDataBound">
        <ItemTemplate><p><asp:HyperLink ID="LINK_TO" runat="server" Text='<%# Eval("Detail") %>' /></p></ItemTemplate>
    </asp:Repeater>
    <uc:ShopList ID="ShopList" runat="server" />
</asp:Content>
