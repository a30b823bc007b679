/*
 * These tests open the shop list, shop detail and item pages with fresh Browsers and check HTML
 * fragments. A school id cookie set on one Browser changes which shops the lists show. All tests
 * read the same seeded site and only open pages, so they do not change the data.
 */
using Xunit;

[Collection("site")]
public class ShopTests(Site site)
{
    [Fact]
    public async Task ShopListsShowEnabledShopsOfTheirTypeForTheSchoolOrEverySchool()
    {
        var browser = new Browser(site);
        string fastEat = await browser.Open("/FastEat.aspx");
        Assert.Contains("Ad.aspx?id=1", fastEat);
        Assert.Contains("'/Shop.aspx?id=1'>麻辣香锅", fastEat);
        // The fast-eat list must leave out a disabled shop and also a shop of another type that
        // the market page lists.
        Assert.DoesNotContain("停业餐厅", fastEat);
        Assert.DoesNotContain("零食超市", fastEat);
        Assert.Contains("'/Shop.aspx?id=2'>零食超市", await browser.Open("/Market.aspx"));
        // With this cookie set, the market shop drops out while the fast-eat shop still shows.
        // This shows the lists change with the school cookie.
        browser.SetCookie("schoolId", "1");
        Assert.DoesNotContain("零食超市", await browser.Open("/Market.aspx"));
        Assert.Contains("麻辣香锅", await browser.Open("/FastEat.aspx"));
    }

    [Fact]
    public async Task ShopsWithScoresShowEnabledShopsOfTheSchoolWithTheirMeanScore()
    {
        var browser = new Browser(site);
        string hotels = await browser.Open("/Hotels.aspx");
        Assert.Contains("Ad.aspx?id=2", hotels);
        Assert.Contains("'Hotel.aspx?id=6'>如家酒店", hotels);
        Assert.Contains("4.5星", hotels);
        Assert.Contains("width:103px", hotels);
        Assert.DoesNotContain("七天酒店", hotels);
        // The hotel list has an enabled hotel, so its empty-list text must not appear.
        Assert.DoesNotContain("暂无商家", hotels);
        string mediums = await browser.Open("/Mediums.aspx");
        Assert.Contains("'Medium.aspx?id=3'>校园传媒", mediums);
        // A shop with no scores still shows a score of 0.
        Assert.Contains(">0星", mediums);
        Assert.DoesNotContain("停业传媒", mediums);
        Assert.Contains("'Life.aspx?id=5'>鲜花水果", await browser.Open("/Lifes.aspx"));
        // This cookie name starts with a capital letter, unlike the one in the first test. After
        // it is set, a hotel missing before appears and the life list shows its empty text.
        browser.SetCookie("SchoolId", "2");
        Assert.Contains("'Hotel.aspx?id=7'>七天酒店", await browser.Open("/Hotels.aspx"));
        Assert.Contains("暂无商家", await browser.Open("/Lifes.aspx"));
    }

    [Fact]
    public async Task ShopPageShowsDetailCouponAndComments()
    {
        string html = await new Browser(site).Open("/Shop.aspx?id=1");
        Assert.Contains("麻辣香锅", html);
        Assert.Contains("11:00-13:00", html);
        Assert.Contains("href=\"/coupon/1.png\"", html);
        Assert.Contains("小张 5星", html);
        // Only the shop page is expected to show a coupon. The hotel page must not.
        Assert.DoesNotContain("优惠券", await new Browser(site).Open("/Hotel.aspx?id=6"));
    }

    [Theory]
    [InlineData("/Hotel.aspx?id=6", "大床房", "钟点房")]
    [InlineData("/Life.aspx?id=5", "玫瑰花", "苹果")]
    [InlineData("/Medium.aspx?id=3", "海报设计", "薯片")]
    public async Task ItemPagesListTheShopsItemsOnSale(string path, string onSale, string notListed)
    {
        string html = await new Browser(site).Open(path);
        // The "'>" before the name and the "</a>" after it make the name count only as link text,
        // not anywhere else on the page.
        Assert.Contains("'>" + onSale + "</a>", html);
        Assert.Contains("/Items.aspx?id=", html);
        Assert.DoesNotContain(notListed, html);
    }

    /// <summary>
    /// A shop id opened through the wrong page type, a missing id and an unknown id are each
    /// expected to redirect to the error page.
    /// </summary>
    [Theory]
    [InlineData("/Shop.aspx?id=3")]
    [InlineData("/Shop.aspx")]
    [InlineData("/Medium.aspx?id=5")]
    [InlineData("/Life.aspx?id=6")]
    [InlineData("/Hotel.aspx?id=99")]
    public async Task WrongShopTypeOrIdGoesToErrorOperate(string path)
    {
        var browser = new Browser(site);
        await browser.Open(path);
        Assert.Equal("/ErrorPage/ErrorOperate.aspx", browser.Path);
    }
}
