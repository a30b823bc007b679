<%@ Page Language="C#" %>
<asp:Content ContentPlaceHolderID="Main" runat="server"><h2>页面不存在</h2></asp:Content>
