<%@ Page Language="C#" CodeFile="Medium.aspx.cs" Inherits="Medium" %>
<%@ Register TagPrefix="uc" TagName="CouponPanel" Src="~/Controls/CouponPanel.ascx" %>
<%@ Register TagPrefix="uc" TagName="ItemList" Src="~/Controls/ItemList.ascx" %>
<asp:Content ContentPlaceHolderID="Main" runat="server">
    <uc:CouponPanel ID="CouponPanel" runat="server" />
    <uc:ItemList ID="MediumList" runat="server" />
</asp:Content>
