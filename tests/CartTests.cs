/*
 * End-to-end tests that drive the site through a Browser on the shared site fixture. They cover
 * the cart, sign-in, phone binding, checkout and favourites. Each test starts with a new Browser
 * and builds its state through page visits and clicks.
 */
using Xunit;

[Collection("site")]
public class CartTests(Site site)
{
    [Fact]
    public async Task ItemPageShowsTheItemItsCommentsAndTheCartOfItsShop()
    {
        var browser = new Browser(site);
        // Item 3 goes into the cart first, so the page of item 1 can be checked to show only its
        // own shop's cart lines.
        await browser.Open("/ShoppingCart.aspx?item=3");
        string html = await browser.Open("/Items.aspx?id=1");
        Assert.Contains("香锅套餐", html);
        Assert.Contains("25.00", html);
        Assert.Contains("小赵 4星", html);
        Assert.Contains("ShoppingCart.aspx?item=1", html);
        Assert.DoesNotContain("薯片", html);
        // Item 3's own page lists it, with a link back to itself.
        Assert.Contains("'/Items.aspx?id=3'>薯片", await browser.Open("/Items.aspx?id=3"));
        // Item 6's page offers no add-to-cart link.
        Assert.DoesNotContain("ShoppingCart.aspx?item", await browser.Open("/Items.aspx?id=6"));
    }

    [Fact]
    public async Task AddingAnItemAgainRaisesItsQuantity()
    {
        var browser = new Browser(site);
        await browser.Open("/ShoppingCart.aspx?item=1");
        await browser.Open("/ShoppingCart.aspx?item=3");
        string html = await browser.Open("/ShoppingCart.aspx?item=1");
        // The add link ends on the cart page itself, and adding an item twice merges its quantity.
        Assert.Equal("/ShoppingCart.aspx", browser.Path);
        Assert.Contains("香锅套餐</a> ￥25.00 × 2", html);
        Assert.Contains("薯片</a> ￥6.50 × 1", html);
    }

    [Fact]
    public async Task ClearingAsksForSignInThenEmptiesTheCartKeptFromBeforeSignIn()
    {
        var browser = new Browser(site);
        await browser.Open("/ShoppingCart.aspx?item=4");
        // Clearing while anonymous goes to the login page, and a wrong password shows the error
        // text.
        await browser.Click("clear_shoppingcart");
        Assert.StartsWith("/Account/Login.aspx", browser.Path);
        Assert.Contains("用户名或密码错误", await browser.SignIn("wrong"));
        await browser.SignIn();
        // After sign-in, the cart filled while anonymous is still there, and clearing it then
        // empties it.
        Assert.Contains("玫瑰花", await browser.Open("/ShoppingCart.aspx"));
        Assert.DoesNotContain("玫瑰花", await browser.Click("clear_shoppingcart"));
    }

    [Fact]
    public async Task CheckOutSignsInBindsAPhoneThenWritesOneOrderPerShop()
    {
        var browser = new Browser(site);
        await browser.Open("/ShoppingCart.aspx?item=1");
        await browser.Open("/ShoppingCart.aspx?item=1");
        await browser.Open("/ShoppingCart.aspx?item=3");
        // Checkout first needs a signed-in user and then a bound phone; each step returns to the
        // cart through ReturnUrl.
        await browser.Click("jiuzhexie");
        Assert.StartsWith("/Account/Login.aspx?ReturnUrl=", browser.Path);
        await browser.SignIn();
        Assert.Equal("/ShoppingCart.aspx", browser.Path);
        await browser.Click("jiuzhexie");
        Assert.StartsWith("/Account/Bind.aspx?ReturnUrl=", browser.Path);
        await browser.Click("BindButton", "Phone", "13800000000");
        Assert.Equal("/ShoppingCart.aspx", browser.Path);
        string html = await browser.Click("jiuzhexie");
        Assert.Equal("/BuySuccess.aspx", browser.Path);
        Assert.Contains("ShoppingCart.aspx\">返回", html);
        // Checkout writes two orders, one per shop, each with its own total. Item 1 at 25.00 twice
        // gives 50, item 3 gives 6.5, and line numbers start at 0.
        Assert.Equal("1|student|50|13800000000|0:1:香锅套餐:2:25\n2|student|6.5|13800000000|0:3:薯片:1:6.5\n", site.Sql(
            "SELECT o.ShopId, o.UserName, o.TotalPrice, o.Phone, group_concat(l.Line || ':' || l.ItemId || ':' || l.Name || ':' || l.Quantity || ':' || l.UnitCost) "
            + "FROM Orders o JOIN LineItem l ON l.OrderId = o.OrderId GROUP BY o.OrderId ORDER BY o.ShopId"));
        // A successful checkout empties the cart.
        Assert.DoesNotContain("薯片", await browser.Open("/ShoppingCart.aspx"));
        // Login and binding both ignore an off-site ReturnUrl and fall back to the home page.
        await browser.Open("/Account/Login.aspx?ReturnUrl=http://example.com/");
        await browser.SignIn();
        Assert.Equal("/Default.aspx", browser.Path);
        await browser.Open("/Account/Bind.aspx?ReturnUrl=http://example.com/");
        await browser.Click("BindButton", "Phone", "13800000000");
        Assert.Equal("/Default.aspx", browser.Path);
    }

    [Fact]
    public async Task FavouritesAreAddedFromTheItemPageAndRemovedFromTheList()
    {
        var browser = new Browser(site);
        // Favourites start empty. After two items are added and one is deleted, the other stays
        // and the empty notice stays hidden.
        Assert.Contains("收藏夹是空的", await browser.Open("/Favorites.aspx"));
        await browser.Open("/Items.aspx?id=1");
        await browser.Click("AddFavorite");
        await browser.Open("/Items.aspx?id=4");
        await browser.Click("AddFavorite");
        string html = await browser.Open("/Favorites.aspx");
        Assert.Contains("香锅套餐", html);
        Assert.Contains("玫瑰花", html);
        // Del removes 香锅套餐, the first favourite in the list.
        html = await browser.Click("Del");
        Assert.DoesNotContain("香锅套餐", html);
        Assert.Contains("玫瑰花", html);
        Assert.DoesNotContain("收藏夹是空的", html);
    }
}
