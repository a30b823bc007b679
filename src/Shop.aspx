<%@ Page Language="C#" CodeFile="Shop.aspx.cs" Inherits="Shop" %>
<%@ Register TagPrefix="uc" TagName="ShopDetail" Src="~/Controls/ShopDetail.ascx" %>
<%@ Register TagPrefix="uc" TagName="CouponPanel" Src="~/Controls/CouponPanel.ascx" %>
<%@ Register TagPrefix="uc" TagName="CommentList" Src="~/Controls/CommentList.ascx" %>
<asp:Content ContentPlaceHolderID="Main" runat="server">
    <uc:ShopDetail ID="ShopDetail" runat="server" />
    <uc:CouponPanel ID="CouponPanel" runat="server" />
    <uc:CommentList ID="Comment" runat="server" />
</asp:Content>
