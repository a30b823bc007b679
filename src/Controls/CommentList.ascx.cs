using System;
using NorriTo.BLL;

// The comments of the shop or item (commentType "shop" or "item") of ?id=.
public partial class Controls_CommentList : System.Web.UI.UserControl
{
    public string commentType;

    protected void Page_Load(object sender, EventArgs e)
    {
        int id;
        // A missing or non-numeric id leaves 0.
        int.TryParse(Request.QueryString["id"], out id);
        Comments.DataSource = new Comment().GetComments(id, commentType);
        Comments.DataBind();
    }
}
