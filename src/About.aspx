<%@ Page Language="C#" CodeFile="About.aspx.cs" Inherits="About" %>
<asp:Content ContentPlaceHolderID="Main" runat="server"><h2>关于我们</h2><p>校园生活服务：餐饮外卖、零食小吃、水果鲜花、媒体与酒店。</p></asp:Content>
