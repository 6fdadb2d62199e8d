/*
 * Drives the admin area under /fenvanex through Browser sessions. It covers login with the seeded
 * admin, refusal of a wrong password, the redirect to login for each admin page without a session,
 * and round trips where an admin edit or a visitor submission must appear on the other side. Each
 * test builds its own Browser instances, so cookies are not shared between tests. A separate fresh
 * Browser stands for the anonymous visitor wherever a public page is checked.
 */
using System.Text.RegularExpressions;
using AngleSharp.Html.Parser;

namespace House.Tests;

public class AdminTests
{
    /// <summary>
    /// True when the browser holds an AdminLogin cookie for Browser.Site with a non-empty value, so
    /// an emptied cookie counts as logged out.
    /// </summary>
    private static bool HasAdminCookie(Browser b) =>
        b.Cookies.GetCookies(new Uri(Browser.Site)).Any(c => c.Name == "AdminLogin" && c.Value != "");

    [Fact]
    public async Task AdminLogsInWithSeededAccount()
    {
        var b = new Browser();
        await Accounts.LoginAdmin(b);
        Assert.EndsWith("/fenvanex/index.html", b.Url.AbsolutePath);
        Assert.True(HasAdminCookie(b));
        string top = await b.Get("/fenvanex/top.aspx");
        Assert.Contains("欢迎您，admin", top);
        // the admin's name in the cookie, without the login's session, is no login
        var v = new Browser();
        // Only the cookie is set on a Browser that never logged in, so the page must answer with
        // the script that sends the parent window to login.aspx, as it does with no cookie at all.
        v.SetCookie("AdminLogin", Accounts.AdminName);
        Assert.Contains("parent.location.href='login.aspx'", await v.Get("/fenvanex/Links.aspx"));
    }

    [Fact]
    public async Task WrongPasswordIsRefused()
    {
        var b = new Browser();
        // The login page is fetched first because Post takes only a button and fields, so it
        // submits the form of the page last loaded.
        await b.Get("/fenvanex/login.aspx");
        // The account name is right and the password is the real one with a prefix, so only the
        // password is wrong.
        string html = await b.Post("btnok", new() { ["TextBox1"] = Accounts.AdminName, ["TextBox2"] = "wrong" + Accounts.AdminPassword });
        Assert.Contains("登陆失败", html);
        Assert.EndsWith("/fenvanex/login.aspx", b.Url.AbsolutePath);
        // A failed login must show the refusal text, stay on login.aspx and leave no cookie that
        // HasAdminCookie accepts.
        Assert.False(HasAdminCookie(b));
    }

    [Theory]
    [InlineData("top.aspx")]
    [InlineData("left.aspx")]
    [InlineData("right.aspx")]
    [InlineData("Sys.aspx")]
    [InlineData("SiteInfo.aspx")]
    [InlineData("UpdatePP.aspx")]
    [InlineData("Region.aspx")]
    [InlineData("Region_Area.aspx?gid=1")]
    [InlineData("Links.aspx")]
    [InlineData("Link_View.aspx")]
    [InlineData("Feedback.aspx")]
    public async Task AdminPageWithoutCookieSendsToLogin(string page)
    {
        // Every listed page must return the redirect script to an anonymous Browser, including one
        // with a query string; the check is on the body, not on an HTTP redirect status.
        var b = new Browser();
        string html = await b.Get("/fenvanex/" + page);
        Assert.Contains("parent.location.href='login.aspx'", html);
    }

    [Fact]
    public async Task SiteInfoSavedShowsOnPublicPage()
    {
        var b = new Browser();
        await Accounts.LoginAdmin(b);
        string ad = Browser.Unique("广告服务说明");
        await b.Get("/fenvanex/SiteInfo.aspx");
        string html = await b.Post("btnok", new() { ["tbad"] = ad });
        Assert.Contains("更新成功", html);
        Assert.Contains(ad, await new Browser().Get("/AdService.aspx"));
    }

    [Fact]
    public async Task RegionAndAreaAreAddedAndListed()
    {
        var b = new Browser();
        await Accounts.LoginAdmin(b);
        string region = Browser.Unique("区");
        await b.Get("/fenvanex/Region.aspx");
        string html = await b.Post("Button1", new() { ["TextBox1"] = region });
        Assert.Contains("添加成功", html);
        // The region's id is taken from the Region_Area.aspx?gid= link in the table row holding
        // its name. For example, a row linking gid=12 gives "12", and a row with no such link
        // gives an empty string.
        string gid = Regex.Match(Browser.RowWith(html, region).InnerHtml, @"Region_Area\.aspx\?gid=(\d+)").Groups[1].Value;

        string area = Browser.Unique("圈");
        await b.Get("/fenvanex/Region_Area.aspx?gid=" + gid);
        html = await b.Post("Button1", new() { ["TextBox1"] = area });
        Assert.Contains(region, html);
        Assert.Contains(area, html);

        // a region that still has areas is not deleted
        html = await b.Get("/fenvanex/Region.aspx");
        // The row's first link calls __doPostBack, and its first quoted argument is the event
        // target. Posting that target with no button runs the link's server handler, which here is
        // the delete.
        string target = Regex.Match(Browser.RowWith(html, region).QuerySelector("a").GetAttribute("href"), @"__doPostBack\('([^']+)'").Groups[1].Value;
        html = await b.Post(null, eventTarget: target);
        // The delete is refused with a message and the region stays listed, because the area added
        // above still belongs to it.
        Assert.Contains("此分类下有子分类", html);
        Assert.Contains(region, html);
    }

    [Fact]
    public async Task FriendLinkAppliedAuditedThenShown()
    {
        var visitor = new Browser();
        string name = Browser.Unique("站");
        await visitor.Get("/Friend-Links.aspx");
        string html = await visitor.Post("btnAddlink", new() { ["tbsname"] = name, ["tbaddress"] = "http://" + name + ".example.com" });
        Assert.Contains("您的申请已提交", html);
        Assert.DoesNotContain(name, html);

        var admin = await Accounts.Admin();
        html = await admin.Get("/fenvanex/Links.aspx?action=noaudited");
        // The last checkbox in the row with the site's name selects that link. Posting it as on
        // with Button2 audits it, after which it leaves the not-audited list.
        string box = Browser.RowWith(html, name).QuerySelectorAll("input[type=checkbox]").Last().GetAttribute("name");
        html = await admin.Post("Button2", new() { [box] = "on" });
        Assert.DoesNotContain(name, html);

        Assert.Contains(name, await visitor.Get("/Friend-Links.aspx"));
    }

    [Fact]
    public async Task FeedbackIsSentAndListedInAdmin()
    {
        var visitor = new Browser();
        string text = Browser.Unique("网站很好");
        await visitor.Get("/userfeedback.aspx");
        await visitor.Post("btnAddlink", new() { ["tbmail"] = "fb@example.com", ["tbcontent"] = text });
        // Sending feedback ends on Tips.aspx, and the admin's Feedback page must then list the
        // text.
        Assert.Contains("Tips.aspx", visitor.Url.PathAndQuery);

        var admin = await Accounts.Admin();
        Assert.Contains(text, await admin.Get("/fenvanex/Feedback.aspx"));
    }
}
