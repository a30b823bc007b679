/*
 * These tests open the search page and the message board through a Browser on the shared site,
 * then check the raw HTML for the links and names that the seeded data should or should not
 * produce.
 */
using Xunit;

[Collection("site")]
public class SearchTests(Site site)
{
    [Fact]
    public async Task SearchListsItemsOnSaleAndEnabledShopsMatchingAnyWord()
    {
        // The keywords have leading and doubled spaces, and the page should still list matches for
        // both words, so blank runs must not stop the matching. The rice item must stay out.
        string html = await new Browser(site).Open("/SearchResult.aspx?keywords=" + Uri.EscapeDataString(" 锅  花"));
        Assert.Contains("'/Items.aspx?id=1'>香锅套餐", html);
        Assert.Contains("'/Items.aspx?id=4'>玫瑰花", html);
        Assert.Contains("'/Shop.aspx?id=1'>麻辣香锅", html);
        Assert.Contains("'/Life.aspx?id=5'>鲜花水果", html);
        Assert.DoesNotContain("米饭", html);
    }

    [Fact]
    public async Task SearchLeavesOutDisabledShopsAndItemsNotOnSale()
    {
        var browser = new Browser(site);
        string html = await browser.Open("/SearchResult.aspx?keywords=传媒");
        Assert.Contains("'/Medium.aspx?id=3'>校园传媒", html);
        Assert.DoesNotContain("停业传媒", html);
        Assert.DoesNotContain("'>苹果", await browser.Open("/SearchResult.aspx?keywords=苹果"));
        // A keyword that matches nothing should leave the page with no id link at all.
        Assert.DoesNotContain("?id=", await browser.Open("/SearchResult.aspx?keywords=没有这个"));
    }

    [Fact]
    public async Task SearchWithoutKeywordsGoesToErrorOperate()
    {
        var browser = new Browser(site);
        await browser.Open("/SearchResult.aspx");
        // Path is the last URL after redirects, so this checks where the missing keywords sent the
        // browser.
        Assert.Equal("/ErrorPage/ErrorOperate.aspx", browser.Path);
    }

    [Fact]
    public async Task MessageBoardShowsEveryMessageNewestFirst()
    {
        string html = await new Browser(site).Open("/MessageBoard/MessageBoard.aspx");
        // IndexOf returns -1 when a name is missing. Requiring both names, with the newer
        // message's author printed first, checks the order.
        int second = html.IndexOf("小李"), first = html.IndexOf("小王");
        Assert.True(second > 0 && first > second);
        Assert.Contains("第二条留言", html);
        Assert.Contains("第一条留言", html);
    }
}
