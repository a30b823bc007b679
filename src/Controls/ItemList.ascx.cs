using System;

// The items given in DataSource, each with its price, linked to its page.
public partial class Controls_ItemList : System.Web.UI.UserControl
{
    public object DataSource;

    protected void Page_Load(object sender, EventArgs e)
    {
        // Must be set before this Load runs; null binds no rows.
        Items.DataSource = DataSource;
        Items.DataBind();
    }
}
