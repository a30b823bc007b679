<%@ Page Language="C#" CodeFile="Contact.aspx.cs" Inherits="Contact" %>
<asp:Content ContentPlaceHolderID="Main" runat="server"><h2>联系我们</h2><p>请在留言板留言。</p></asp:Content>
