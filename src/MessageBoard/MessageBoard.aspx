<%@ Page Language="C#" CodeFile="MessageBoard.aspx.cs" Inherits="MessageBoard_MessageBoard" %>
<%@ Register TagPrefix="uc" TagName="SiteMessageDisplay" Src="~/Controls/SiteMessageDisplay.ascx" %>
<asp:Content ContentPlaceHolderID="Main" runat="server">
    <asp:Repeater ID="SiteMessages" runat="server" OnItemDataBound="SiteMessages_ItemDataBound">
        <ItemTemplate><uc:SiteMessageDisplay ID="SiteMessage1" runat="server" /></ItemTemplate>
    </asp:Repeater>
</asp:Content>
