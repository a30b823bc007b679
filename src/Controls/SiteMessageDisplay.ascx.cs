using NorriTo.Model;

// One message of the message board: author, date and text.
public partial class Controls_SiteMessageDisplay : System.Web.UI.UserControl
{
    /// <summary>
    /// The message to show; its Author and Content may be null.
    /// </summary>
    public SiteMessageInfo SiteMessageInfo;
}
