<%@ Page Language="C#" CodeFile="_Default.aspx.cs" Inherits="_Default" %>
<%@ Register TagPrefix="uc" TagName="IndexPageAdvertisementDisplay" Src="~/Controls/IndexPageAdvertisementDisplay.ascx" %>
<asp:Content ContentPlaceHolderID="Main" runat="server">
    <asp:Repeater ID="RepAdvertList" runat="server" OnItemDataBound="RepAdvertList_ItemDataBound">
        <ItemTemplate><p><asp:HyperLink ID="LINK_TO" runat="server" Text='<%# Eval("Detail") %>' /></p></ItemTemplate>
    </asp:Repeater>
    <uc:IndexPageAdvertisementDisplay ID="CanYinIndexPageAdvertisementDisplay" runat="server" />
    <uc:IndexPageAdvertisementDisplay ID="MarketIndexPageAdvertisementDisplay" runat="server" />
    <uc:IndexPageAdvertisementDisplay ID="BenDiIndexPageAdvertisementDisplay" runat="server" />
</asp:Content>
