<%@ Page Language="C#" %>
<asp:Content ContentPlaceHolderID="Main" runat="server"><h2>操作错误</h2></asp:Content>
