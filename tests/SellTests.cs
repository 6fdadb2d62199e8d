/*
 * Drives the site's second-hand sale pages through Browser sessions as a member, an anonymous
 * visitor and the admin would use them, and checks what each role sees afterwards. The helpers
 * build the posting form's fields and files, post a sale, recover its SellID by matching the exact
 * title in a page's links, and delete a listing from the admin's list. Each test makes its titles
 * with Browser.Unique, so matches in shared pages hit only its own listing. It ends by deleting
 * what it posted, mostly through AdminDeletes. Every Post comes after a Get of the page whose form
 * it submits, because the posts give only a button and field values.
 */
using System.Text.RegularExpressions;
using AngleSharp.Html.Parser;

namespace House.Tests;

/// <summary>
/// Second-hand sales: posting, the list and its filters, the listing's page and comments, the member's and the admin's management.
/// The free version takes at most 10 sale listings in all (AddSell), so each test deletes the listings it made.
/// </summary>
public class SellTests
{
    /// <summary>
    /// Posting-form values keyed by control name; only the title and quarter name vary. The price
    /// of 100 is what the search box's 120万以内 must match and its 80万以内 must miss, and the list's
    /// p=80-120 filter is expected to include the listing while p=0-35 excludes it.
    /// </summary>
    private static Dictionary<string, string> Form(string title, string quarter) => new()
    {
        ["tbtitle"] = title, ["tbaddress"] = "海珠路8号", ["rbleixing"] = "小区楼", ["tbquartername"] = quarter,
        ["tbprice"] = "100", ["cbpaytype$0"] = "on", ["rbfcz"] = "有", ["tbsize"] = "88", ["rbhuxing"] = "地下室",
        ["tbfloor"] = "3", ["tbtopfloors"] = "9", ["tbhouseage"] = "5年", ["rbfangwei"] = "南", ["rbhasleft"] = "False",
        ["rbzhuangxiu"] = "精装修", ["rbavai"] = "30", ["FreeTextBox1"] = "满五唯一，随时看房",
    };

    /// <summary>The files of the posting form (multipart, as the form's enctype says): a photo in the first field, or none.</summary>
    private static Dictionary<string, (string, byte[])> Files(bool photo) =>
        photo ? new() { ["File1"] = ("house.bmp", Accounts.Photo()) } : new();

    /// <summary>Posts a sale at /AddSell.aspx as the logged-in member and returns its SellID (found in the member's list).</summary>
    internal static async Task<string> PostSale(Browser b, string title)
    {
        // The form page is fetched first because the following Post submits the form of the page
        // last fetched.
        await b.Get("/AddSell.aspx");
        await b.Post("btnOK", Form(title, Browser.Unique("q")), Files(false));
        // Fails here, at the posting, if the redirect's query lacks flag=pssu, instead of later
        // with a missing listing.
        Assert.Contains("flag=pssu", b.Url.Query);
        // The member's own list is searched, because the ID is not returned by the posting itself.
        return SellIdIn(await b.Get("/MySells.aspx"), title);
    }

    private static string SellIdIn(string html, string title)
    {
        // Matches a ShowSell link whose text is exactly the title: the digits of SellID, an
        // optional closing quote, any attribute text up to >, then the escaped title and <. For
        // example, <a href="ShowSell.aspx?SellID=42" target=_blank>T< with title T gives "42". A
        // longer title that only starts with T does not match.
        var m = Regex.Match(html, "ShowSell\\.aspx\\?SellID=(\\d+)\"?[^>]*>" + Regex.Escape(title) + "<");
        Assert.True(m.Success, "listing " + title + " not found");
        return m.Groups[1].Value;
    }

    /// <summary>The admin deletes the listing from /fenvanex/SellInfo.aspx.</summary>
    private static async Task AdminDeletes(string title)
    {
        // A new admin session each time, so callers need no admin Browser of their own.
        var a = await Accounts.Admin();
        string list = await a.Get("/fenvanex/SellInfo.aspx?action=all");
        // InputInRow picks the delete button in the table row holding the title, and posting just
        // that name presses it.
        await a.Post(Browser.InputInRow(list, title, "input[value=删除]"));
        Assert.DoesNotContain(title, await a.Get("/fenvanex/SellInfo.aspx?action=all"));
    }

    [Fact]
    public async Task MemberPostsSaleWithPhotoAndFindsItInListFiltersSearchAndItsPage()
    {
        var b = new Browser();
        await Accounts.RegisterPerson(b);
        string form = await b.Get("/AddSell.aspx");
        var doc = new HtmlParser().ParseDocument(form);
        // Form sets neither ddlRegion nor ddlArea, so the first option of each is taken as the
        // region and area that the list filters below must show the listing under.
        string region = doc.QuerySelector("select[name=ddlRegion] option").GetAttribute("value");
        string area = doc.QuerySelector("select[name=ddlArea] option").GetAttribute("value");
        string title = Browser.Unique("江景三房"), quarter = Browser.Unique("花城");
        // The only posting in this file with a photo, which the thumbnail check further down
        // relies on.
        await b.Post("btnOK", Form(title, quarter), Files(true));
        Assert.Contains("flag=pssu", b.Url.Query);

        // An anonymous, cookie-less browser, so the list is checked as the public sees it.
        var v = new Browser();
        // Each filter is tried alone and combined with the region and then the area. Every query
        // must show the title, and its pager must not report zero listings.
        foreach (string q in new[] { "", "?RegionID=" + region, "?AreaID=" + area, "?t=xq", "?RegionID=" + region + "&t=xq",
                     "?AreaID=" + area + "&t=xq", "?h=under", "?RegionID=" + region + "&h=un", "?AreaID=" + area + "&h=un",
                     "?p=80-120", "?RegionID=" + region + "&p=80-120", "?AreaID=" + area + "&p=80-120",
                     "?type=person", "?action=today", "?KeyWord=" + Uri.EscapeDataString(quarter) })
        {
            string html = await v.Get("/SellList.aspx" + q);
            Assert.True(html.Contains(title), "not listed at " + q);
            Assert.DoesNotContain("共0条", html);
        }
        Assert.Contains("SellList.aspx?h=under", await v.Get("/SellList.aspx"));
        // Filters that must leave the listing out, including a region query whose t value differs
        // from the one above.
        foreach (string q in new[] { "?h=two", "?p=0-35", "?type=agent", "?RegionID=" + region + "&t=bx" })
            Assert.DoesNotContain(title, await v.Get("/SellList.aspx" + q));

        // the search box of the list: region, price under 120万, this week, keyword
        await v.Get("/SellList.aspx");
        // The .x and .y fields are what a browser sends for a click on an image button. With no
        // button name given, they are what submits the search.
        await v.Post(null, new() { ["Searcher_Sell1$ddlRegion"] = region, ["Searcher_Sell1$ddlsellprice"] = "120万以内",
            ["Searcher_Sell1$ddlselldate"] = "一周内", ["Searcher_Sell1$tbsellkeyword"] = quarter,
            ["Searcher_Sell1$sellim.x"] = "5", ["Searcher_Sell1$sellim.y"] = "5" });
        Assert.Contains("Words=", v.Url.Query);
        Assert.Contains(title, v.Html);
        Assert.DoesNotContain("共0条", v.Html);
        // Posted from the results page with only the price box changed, so the listing must drop
        // out of the results.
        await v.Post(null, new() { ["Searcher_Sell1$ddlsellprice"] = "80万以内",
            ["Searcher_Sell1$sellim.x"] = "5", ["Searcher_Sell1$sellim.y"] = "5" });
        Assert.DoesNotContain(title, v.Html);

        string id = SellIdIn(await v.Get("/SellList.aspx?KeyWord=" + Uri.EscapeDataString(quarter)), title);
        string page = await v.Get("/ShowSell.aspx?SellID=" + id);
        Assert.Contains(title, page);
        Assert.Contains("随时看房", page);
        Assert.Contains("张三", page);
        var thumb = Regex.Match(page, "src=(uploads[\\\\/]sell/[^ >]+_s\\.jpg)");
        Assert.True(thumb.Success, "no thumbnail on the page");
        await v.Get("/" + thumb.Groups[1].Value.Replace('\\', '/'));
        Assert.Equal(System.Net.HttpStatusCode.OK, v.Status);

        // Deleting keeps within the site-wide limit on sale listings and must also remove the
        // listing from the public list.
        await AdminDeletes(title);
        Assert.DoesNotContain(title, await v.Get("/SellList.aspx"));
    }

    [Fact]
    public async Task AnonymousVisitorPostsSale()
    {
        var b = new Browser();
        await b.Get("/AddSell_Anon.aspx");
        string title = Browser.Unique("免登记两房");
        var f = Form(title, Browser.Unique("q"));
        // The anonymous form also asks for contact fields. The name given here is what the
        // listing's page must show below.
        f["tbuname"] = "王五"; f["tbtel"] = "020-11112222"; f["tbmobile"] = "13700000000"; f["tbemail"] = "w@example.com";
        await b.Post("btnOK", f, Files(false));
        Assert.Contains("flag=pssu_anon", b.Url.Query);
        // An anonymous poster has no member list, so the ID is taken from the public list.
        string id = SellIdIn(await b.Get("/SellList.aspx"), title);
        Assert.Contains("王五", await b.Get("/ShowSell.aspx?SellID=" + id));
        await AdminDeletes(title);
    }

    [Fact]
    public async Task VisitorCommentsAndOwnerAndAdminSeeTheComment()
    {
        var owner = new Browser();
        await Accounts.RegisterPerson(owner);
        string title = Browser.Unique("评论房");
        string id = await PostSale(owner, title);

        var v = new Browser();
        await v.Get("/ShowSell.aspx?SellID=" + id);
        string text = Browser.Unique("小区环境好");
        // Control names carry the user control's UserComments1$ prefix. A successful comment
        // redirects with flag=ascsuc.
        await v.Post("UserComments1$btncomOK", new() { ["UserComments1$tbcommcontent"] = text });
        Assert.Contains("flag=ascsuc", v.Url.Query);
        Assert.Contains(text, await v.Get("/ShowSell.aspx?SellID=" + id));
        // The owner sees the comment text on the comments page, and the comment count on the
        // member list.
        Assert.Contains(text, await owner.Get("/MySellComments.aspx"));
        Assert.Contains("1条评论", await owner.Get("/MySells.aspx"));

        var a = await Accounts.Admin();
        string html = await a.Get("/fenvanex/SellComm.aspx");
        Assert.Contains(text, html);
        // Deleting the comment in the admin list must remove it from the listing's page.
        await a.Post(Browser.InputInRow(html, text, "input[value=删除]"));
        Assert.DoesNotContain(text, await v.Get("/ShowSell.aspx?SellID=" + id));
        await AdminDeletes(title);
    }

    [Fact]
    public async Task MemberRefreshesAtThePointsCostMarksSoldAndDeletesOwnListing()
    {
        var b = new Browser();
        await Accounts.RegisterPerson(b);
        string title = Browser.Unique("刷新房");
        string id = await PostSale(b, title);

        // no points yet: refreshing is refused
        string mine = await b.Get("/MySells.aspx");
        // The row's checkbox name becomes the form key with the value on, which selects this
        // listing for Button1.
        await b.Post("Button1", new() { [Browser.InputInRow(mine, title, "input[type=checkbox]")] = "on" });
        Assert.Contains("Users_ScoreTip.aspx", b.Url.AbsolutePath);

        // the admin gives the member 3 points; a refresh costs 1
        var a = await Accounts.Admin();
        string view = await a.Get("/fenvanex/Sell_View.aspx?SellID=" + id);
        // The owner's UserID comes from the admin's view of the listing, and is needed to set the
        // points.
        string uid = Regex.Match(view, "User_View\\.aspx\\?UserID=(\\d+)").Groups[1].Value;
        await a.Get("/fenvanex/User_View.aspx?UserID=" + uid);
        await a.Post("btnAdd", new() { ["tbagentscore"] = "3" });
        mine = await b.Get("/MySells.aspx");
        await b.Post("Button1", new() { [Browser.InputInRow(mine, title, "input[type=checkbox]")] = "on" });
        // Staying on MySells, rather than going to Users_ScoreTip, shows the refresh was accepted.
        Assert.EndsWith("/MySells.aspx", b.Url.AbsolutePath);
        var user = new HtmlParser().ParseDocument(await a.Get("/fenvanex/User_View.aspx?UserID=" + uid));
        // 3 points minus the refresh's cost of 1 leaves 2.
        Assert.Equal("2", user.QuerySelector("input[name=tbagentscore]").GetAttribute("value"));

        // mark it sold: it shows as sold in the list and among the sold listings of the home page
        await b.Get("/shop_isrented.aspx?sellid=" + id);
        Assert.Contains(title, b.Html);
        await b.Post("Button1");
        // Fetched anonymously right after marking the listing sold, and only checked at the end,
        // after the listing is deleted.
        string home = await new Browser().Get("/");
        Assert.Contains("已成交", await b.Get("/MySells.aspx"));

        // then delete it
        await b.Post(Browser.InputInRow(b.Html, title, "input[value=删除]"));
        Assert.DoesNotContain(title, await b.Get("/MySells.aspx"));
        Assert.DoesNotContain(title, await b.Get("/SellList.aspx"));
        Assert.Contains(title, home);
    }

    /// <summary>The number of listings that the list's pager counts (共N条).</summary>
    private static int Count(string html) => int.Parse(Regex.Match(html, "共(\\d+)条").Groups[1].Value);

    [Fact]
    public async Task SearchKeywordIsListedForTheAdmin()
    {
        string word = Browser.Unique("词");
        var v = new Browser();
        await v.Get("/SellList.aspx");
        // Submits only a keyword. The test then expects the admin's search record page to list it.
        await v.Post(null, new() { ["Searcher_Sell1$tbsellkeyword"] = word, ["Searcher_Sell1$sellim.x"] = "5", ["Searcher_Sell1$sellim.y"] = "5" });
        var a = await Accounts.Admin();
        Assert.Contains(word, await a.Get("/fenvanex/Sell_SearchRecord.aspx"));
    }

    [Fact]
    public async Task AdminEditsAuditsAndDeletesListing()
    {
        var b = new Browser();
        await Accounts.RegisterPerson(b);
        string title = Browser.Unique("审核房");
        string id = await PostSale(b, title);

        // new listings are public at once (isauditedinfo=no); the admin edits it and withdraws the audit
        var v = new Browser();
        Assert.Contains(title, await v.Get("/SellList.aspx"));
        // v.Html is now the today page, so the next line checks the new listing is counted among
        // today's listings too.
        int all = Count(v.Html), today = Count(await v.Get("/SellList.aspx?action=today"));
        Assert.Contains(title, v.Html);
        var a = await Accounts.Admin();
        await a.Get("/fenvanex/Sell_View.aspx?SellID=" + id);
        string edited = title + "改";
        // A null for cbisaudited posts the form without that checkbox, withdrawing the audit while
        // the title changes.
        await a.Post("btnAdd", new() { ["tbtitle"] = edited, ["cbisaudited"] = null });
        Assert.Contains("成功", a.Html);
        Assert.DoesNotContain(edited, await v.Get("/SellList.aspx"));
        // Both the full and the today counts must drop by exactly one, since only this listing
        // left them.
        Assert.Equal(all - 1, Count(v.Html));
        Assert.DoesNotContain(edited, await v.Get("/SellList.aspx?action=today"));
        Assert.Equal(today - 1, Count(v.Html));

        string list = await a.Get("/fenvanex/SellInfo.aspx?action=noaudited");
        Assert.Contains(edited, list);
        // The row's checkbox whose name ends in CheckBox2 selects the listing. Button2 audits it
        // again, which makes it public.
        await a.Post("Button2", new() { [Browser.InputInRow(list, edited, "input[type=checkbox][name$=CheckBox2]")] = "on" });
        Assert.Contains(edited, await v.Get("/SellList.aspx"));

        await AdminDeletes(edited);
        Assert.DoesNotContain(edited, await v.Get("/SellList.aspx"));
    }

    [Fact]
    public async Task EmptyTitleIsRefused()
    {
        var b = new Browser();
        await Accounts.RegisterPerson(b);
        await b.Get("/AddSell.aspx");
        // An empty title with a unique quarter name. The quarter is what the member list is
        // searched for, since an empty title would match anything.
        var f = Form("", Browser.Unique("q"));
        await b.Post("btnOK", f, Files(false));
        Assert.EndsWith("/AddSell.aspx", b.Url.AbsolutePath);
        Assert.Contains("请填写标题", b.Html);
        Assert.DoesNotContain(f["tbquartername"], await b.Get("/MySells.aspx"));
    }

    [Fact]
    public async Task OtherMemberCannotEditOrMarkTheListing()
    {
        var owner = new Browser();
        await Accounts.RegisterPerson(owner);
        string title = Browser.Unique("别人的房");
        string id = await PostSale(owner, title);

        var other = new Browser();
        await Accounts.RegisterPerson(other);
        // Another member asking to edit the listing by ID must be sent elsewhere and shown nothing
        // of it. The same holds for the mark-as-sold page below.
        await other.Get("/AddSell.aspx?ID=" + id);
        Assert.DoesNotContain("AddSell", other.Url.AbsolutePath);
        Assert.DoesNotContain(title, other.Html);
        await other.Get("/shop_isrented.aspx?sellid=" + id);
        Assert.DoesNotContain("shop_isrented", other.Url.AbsolutePath);
        Assert.DoesNotContain(title, other.Html);
        await AdminDeletes(title);
    }
}
