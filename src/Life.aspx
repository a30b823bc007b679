<%@ Page Language="C#" CodeFile="Life.aspx.cs" Inherits="Life" %>
<%@ Register TagPrefix="uc" TagName="CouponPanel" Src="~/Controls/CouponPanel.ascx" %>
<%@ Register TagPrefix="uc" TagName="ItemList" Src="~/Controls/ItemList.ascx" %>
<asp:Content ContentPlaceHolderID="Main" runat="server">
    <uc:CouponPanel ID="CouponPanel" runat="server" />
    <uc:ItemList ID="LifeList" runat="server" />
</asp:Content>
