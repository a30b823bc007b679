<%@ Page Language="C#" CodeFile="Ad.aspx.cs" Inherits="Ad" %>
<asp:Content ContentPlaceHolderID="Main" runat="server">
    <h2><asp:HyperLink ID="LINK_TO" runat="server" /></h2>
    <asp:HyperLink ID="Link_to_byimg" runat="server"><asp:Image ID="ADPageImage" runat="server" /></asp:HyperLink>
    <p><asp:Label ID="LabelBody" runat="server" /></p>
    <p><asp:Label ID="LabelStartTime" runat="server" /> - <asp:Label ID="LabelEndTime" runat="server" /></p>
</asp:Content>
