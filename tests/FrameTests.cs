/*
 * Checks the public frame pages, all but one as a guest, by looking for fixed texts that come from
 * the site's seeded settings and regions.
 */
namespace House.Tests;

/// <summary>The site frame: home page, information pages and the message page, on the seed rows of db/10_site.sql.</summary>
public class FrameTests
{
    [Fact]
    public async Task RegisterPageOffersBothKindsOfMember()
    {
        var b = new Browser();
        string html = await b.Get("/Register.aspx");
        // Status is the final status after redirects have been followed.
        Assert.Equal(System.Net.HttpStatusCode.OK, b.Status);
        Assert.Contains("Reg-Per.aspx", html);
        Assert.Contains("Reg-Age.aspx", html);
    }

    [Fact]
    public async Task HomePageShowsSiteNameSearchRegionsAndSections()
    {
        var b = new Browser();
        string html = await b.Get("/");
        Assert.Contains("广州房产网", html);
        Assert.Contains("天河区", html);
        Assert.Contains("RentList.aspx", html);
        Assert.Contains("bbs/Default.aspx", html);
        Assert.Contains("粤ICP备00000001号", html);
    }

    /// <summary>
    /// Each row pairs an information page with a text that page renders from the seeded settings.
    /// The help page's points-per-post figure matches the 1 that the forum tests' Settings writes.
    /// </summary>
    [Theory]
    [InlineData("/AboutUs.aspx", "提供出租、出售、求租、求购信息")]
    [InlineData("/ContactUs.aspx", "广州市天河路1号")]
    [InlineData("/AdService.aspx", "广州房产网广告服务")]
    [InlineData("/qqgroup.aspx", "群一:10002")]
    [InlineData("/agreement.aspx", "广州房产网（http://127.0.0.1:8080）")]
    [InlineData("/UserCenter_Help.aspx", "每帖可得 1 积分")]
    [InlineData("/MyCenter_BeVIP.aspx", "020-88888888")]
    public async Task InformationPagesShowTheSiteSettings(string url, string text)
    {
        var b = new Browser();
        Assert.Contains(text, await b.Get(url));
    }

    [Fact]
    public async Task PagesAnswerInAnyLetterCaseAndFolderUrlsServeTheirDefaultPage()
    {
        var b = new Browser();
        Assert.Contains("您发布的信息数量已达到上限", await b.Get("/users_scoreerror.aspx"));   // Users_ScoreERROR.aspx, opened by no other test
        Assert.Contains("价格(积分/月)", await b.Get("/advertising"));                      // Advertising/Default.aspx
    }

    [Fact]
    public async Task SiteMapListsTheRegions()
    {
        var b = new Browser();
        string html = await b.Get("/SiteMaps.aspx");
        // Each region link carries its id in RegionID, so these asserts also check that each name
        // is paired with its id.
        Assert.Contains("RentList.aspx?RegionID=1\">天河区", html);
        Assert.Contains("SellList.aspx?RegionID=3\">海珠区", html);
    }

    [Fact]
    public async Task TipsShowsTheMessageOfItsFlagAndRedirects()
    {
        var b = new Browser();
        string html = await b.Get("/Tips.aspx?flag=nologin");
        Assert.Contains("您还未登录或登录已超时", html);
        // Refresh holds the raw refresh header: a three-second wait, then the login page.
        Assert.Equal("3;url=http://127.0.0.1:8080/userlogin.aspx", b.Refresh);
    }

    [Fact]
    public async Task ScoreTipNamesTheActionForALoggedInMember()
    {
        var b = new Browser();
        await Accounts.RegisterPerson(b);
        Assert.Contains("不能刷新", await b.Get("/Users_ScoreTip.aspx?f=flesh"));
        var guest = new Browser();
        // A guest gets the page without the action text, so that text depends on being logged in.
        Assert.DoesNotContain("不能刷新", await guest.Get("/Users_ScoreTip.aspx?f=flesh"));
    }
}
