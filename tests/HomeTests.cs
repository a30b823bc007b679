/*
 * Checks the home page's advert order, the advert page, how a missing advert is handled and the
 * static pages. Each test uses a fresh Browser on the shared site.
 */
using System.Text.RegularExpressions;
using Xunit;

[Collection("site")]
public class HomeTests(Site site)
{
    [Fact]
    public async Task HomeShowsTopAdvertsThenEachTypeBlockByPriorityWithoutExpiredOnes()
    {
        string html = await new Browser(site).Open("/");
        // Collects the advert ids in page order from their Ad.aspx links.
        var ids = Regex.Matches(html, @"Ad\.aspx\?id=(\d+)").Select(m => m.Groups[1].Value);
        // top: priority 10 (3 expired); 饿了点餐: type 1, priority 9 then 7 (7 is priority 4); 零食小吃: 5 (8 expired); 水果外卖: 6
        Assert.Equal(new[] { "1", "2", "9", "4", "5", "6" }, ids);
    }

    [Fact]
    public async Task AdvertPageShowsTheAdvertAndLinksItsShop()
    {
        string html = await new Browser(site).Open("/Ad.aspx?id=6");
        Assert.Contains("href=\"Life.aspx?id=5\">鲜花水果</a>", html);
        Assert.Contains("鲜花广告", html);
        Assert.Contains("2099", html);
    }

    [Theory]
    [InlineData("/Ad.aspx?id=99")]
    [InlineData("/Ad.aspx")]
    public async Task UnknownOrMissingAdvertGoesToPageNotFound(string path)
    {
        var browser = new Browser(site);
        await browser.Open(path);
        // An unknown id and a missing id both end on the not-found page.
        Assert.Equal("/ErrorPage/PageNotFound.aspx", browser.Path);
    }

    [Theory]
    [InlineData("/About.aspx", "关于我们")]
    [InlineData("/Contact.aspx", "联系我们")]
    public async Task StaticPagesOpenInsideTheMasterPage(string path, string title)
    {
        string html = await new Browser(site).Open(path);
        Assert.Contains(title, html);
        // The search form's action shows that the master page was applied.
        Assert.Contains("action=\"/SearchResult.aspx\"", html);
    }
}
