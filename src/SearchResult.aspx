<%@ Page Language="C#" CodeFile="SearchResult.aspx.cs" Inherits="SearchResult" %>
<%@ Register TagPrefix="uc" TagName="ItemList" Src="~/Controls/ItemList.ascx" %>
<%@ Register TagPrefix="uc" TagName="ShopList" Src="~/Controls/ShopList.ascx" %>
<asp:Content ContentPlaceHolderID="Main" runat="server">
    <h3>商品</h3>
    <uc:ItemList ID="ItemsDisplay" runat="server" />
    <h3>商家</h3>
    <uc:ShopList ID="ShopsDisplay" runat="server" />
</asp:Content>
