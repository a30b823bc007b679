using System;
using System.Linq;
using NorriTo.Model;

// The shops given in DataSource, or else the enabled shops of ShopTypeId that serve SchoolId; each linked to its page.
public partial class Controls_ShopList : System.Web.UI.UserControl
{
    /// <summary>
    /// Indexed by ShopTypeId to pick the type's page, so types 1 and 2 share Shop.aspx; ids outside
    /// 0–5 throw.
    /// </summary>
    private string[] shopFlagName = { "none", "Shop", "Shop", "Medium", "Life", "Hotel" };
    public int SchoolId;
    public int ShopTypeId;
    public object DataSource;

    protected void Page_Load(object sender, EventArgs e)
    {
        // Only an unset DataSource loads shops; a given empty list is shown as it is.
        if (DataSource == null)
        {
            DataSource = new NorriTo.BLL.Shop().GetShopByServiceAreaAndType(SchoolId, ShopTypeId).Where(shop => shop.Enable).ToList();
        }
        Shops.DataSource = DataSource;
        Shops.DataBind();
    }

    protected string ShopUrl(ShopInfo shop)
    {
        return string.Format("/{0}.aspx?id={1}", shopFlagName[shop.ShopTypeId], shop.ShopId);
    }
}
