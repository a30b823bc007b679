/*
 * Splits the keywords query on spaces, searches on the remaining words, and binds the result's
 * items and shops to two displays; a request without keywords goes to the error page.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using NorriTo.Search;
using System.Collections.Generic;
using NorriTo.Web;

public partial class SearchResult : System.Web.UI.Page
{
    protected void Page_Load( object sender, EventArgs e )
    {
        if( Request.QueryString["keywords"] == null )
        {
            WebUtility.ReDirectToErrorOperate( Context );
            return;
        }

        string keywords = Request.QueryString["keywords"].Trim();
        string[] words = keywords.Split( ' ' );
        List<string> lists = new List<string>();
        // Consecutive spaces leave empty entries: "tea  cake" splits into tea, an empty entry and
        // cake, and this check keeps only tea and cake. Blank input yields an empty array.
        for( int i = 0; i < words.Length; i++ )
        {
            if( words[i].Trim() != "" )
            {
                lists.Add( words[i] );
            }
        }

        SearchInfo searchInfo = SearchHelper.Search( lists.ToArray() );

        ItemsDisplay.DataSource = searchInfo.Items;

        ShopsDisplay.DataSource = searchInfo.Shops;

    }
}
