/*
 * Covers rental listings: members and anonymous visitors posting them, the public list with its
 * filters and search, comments, refreshing at a points cost, marking as let, and the admin's edit,
 * audit and delete. Form builds one fixed set of field values, with the title and the quarter name
 * given by the caller, and every listing test posts it, so a filter that matches one listing is
 * expected to match them all. PostRental posts as a logged-in member and finds the new RentID
 * through RentIdIn on the member's own list. Rows are chosen with Browser.InputInRow, which
 * returns the name of an input in the row that holds a given text, for posting as the clicked
 * button or ticked box.
 */
using System.Text.RegularExpressions;
using AngleSharp.Html.Parser;

namespace House.Tests;

public class RentTests
{
    /// <summary>
    /// The price of 1200 lies inside the p=1000-1500 range queried below; changing these values can
    /// make the list filter assertions fail.
    /// </summary>
    private static Dictionary<string, string> Form(string title, string quarter) => new()
    {
        ["tbtitle"] = title, ["tbaddress"] = "天河路100号", ["rbrenttype"] = "整租", ["rbleixing"] = "小区住宅",
        ["tbquartername"] = quarter, ["tbprice"] = "1200", ["rbshortrent"] = "不短租", ["rbpaytype"] = "月付",
        ["tbsize"] = "60", ["rbhuxing"] = "二房", ["rbhasleft"] = "True", ["tbfloor"] = "5", ["tbtopfloors"] = "18",
        ["rbavai"] = "0", ["FreeTextBox1"] = "近地铁，拎包入住",
    };

    /// <summary>Posts a rental at /AddRent.aspx as the logged-in member and returns its RentID (found in the member's list).</summary>
    internal static async Task<string> PostRental(Browser b, string title)
    {
        await b.Get("/AddRent.aspx");
        // Accounts.Photos supplies the uploaded files; flag=prsu in the redirect marks a
        // successful post.
        await b.Post("btnOK", Form(title, Browser.Unique("q")), Accounts.Photos());
        Assert.Contains("flag=prsu", b.Url.Query);
        return RentIdIn(await b.Get("/MyRents.aspx"), title);
    }

    private static string RentIdIn(string html, string title)
    {
        // The title is regex-escaped and must be the whole link text, so a longer title with the
        // same start does not match.
        var m = Regex.Match(html, "showRent\\.aspx\\?RentID=(\\d+)\"[^>]*>" + Regex.Escape(title) + "<");
        Assert.True(m.Success, "listing " + title + " not found");
        return m.Groups[1].Value;
    }

    [Fact]
    public async Task MemberPostsRentalWithPhotoAndFindsItInListFiltersSearchAndItsPage()
    {
        var b = new Browser();
        await Accounts.RegisterPerson(b);
        string form = await b.Get("/AddRent.aspx");
        var doc = new HtmlParser().ParseDocument(form);
        // Form sets no region or area, so the test relies on the form submitting the first option
        // of each drop-down and reads those values here.
        string region = doc.QuerySelector("select[name=ddlRegion] option").GetAttribute("value");
        string area = doc.QuerySelector("select[name=ddlArea] option").GetAttribute("value");
        string title = Browser.Unique("阳光两房"), quarter = Browser.Unique("花园");
        await b.Post("btnOK", Form(title, quarter), Accounts.Photos());
        Assert.Contains("flag=prsu", b.Url.Query);

        var v = new Browser();
        // Each query must list the new listing; the empty query is the plain list, and KeyWord
        // searches on the unique quarter name.
        foreach (string q in new[] { "", "?RegionID=" + region, "?AreaID=" + area, "?t=xq", "?RegionID=" + region + "&t=xq",
                     "?h=two", "?AreaID=" + area + "&h=two", "?p=1000-1500", "?RegionID=" + region + "&p=1000-1500",
                     "?renttype=zz", "?source=p", "?action=today", "?KeyWord=" + Uri.EscapeDataString(quarter) })
        {
            string html = await v.Get("/RentList.aspx" + q);
            Assert.True(html.Contains(title), "not listed at " + q);
            // Guards against the title appearing on a page whose own count says zero results.
            Assert.DoesNotContain("共0条", html);
        }
        // h=three is the control that must leave the listing out.
        Assert.DoesNotContain(title, await v.Get("/RentList.aspx?h=three"));

        // the search box on the list, which records the keyword
        await v.Get("/RentList.aspx");
        // The names carry the Search_Rent1$ prefix of the search control on the list; the .x and
        // .y pair stands for a click on its image button.
        await v.Post(null, new() { ["Search_Rent1$ddlRegion"] = region, ["Search_Rent1$tbKeyword"] = quarter,
            ["Search_Rent1$btnFind.x"] = "5", ["Search_Rent1$btnFind.y"] = "5" });
        Assert.Contains("KeyWord=", v.Url.Query);
        Assert.Contains(title, v.Html);
        Assert.DoesNotContain("共0条", v.Html);
        // The keyword searched through the box is recorded and shown on the admin's search record
        // page.
        Assert.Contains(quarter, await (await Accounts.Admin()).Get("/fenvanex/Rent_SearchRecord.aspx"));

        string id = RentIdIn(await v.Get("/RentList.aspx?KeyWord=" + Uri.EscapeDataString(quarter)), title);
        string page = await v.Get("/showRent.aspx?RentID=" + id);
        Assert.Contains(title, page);
        Assert.Contains("拎包入住", page);
        // The page links a thumbnail ending in _s.jpg under uploads/rent; a 200 on fetching it
        // shows the file exists.
        var thumb = Regex.Match(page, "src=(uploads/rent/[^ >]+_s\\.jpg)");
        Assert.True(thumb.Success, "no thumbnail on the page");
        await v.Get("/" + thumb.Groups[1].Value);
        Assert.Equal(System.Net.HttpStatusCode.OK, v.Status);
    }

    [Fact]
    public async Task AnonymousVisitorPostsRental()
    {
        var b = new Browser();
        await b.Get("/AddRent_Anon.aspx");
        string title = Browser.Unique("匿名单间");
        var f = Form(title, Browser.Unique("q"));
        // The anonymous form takes contact fields on top of the shared ones; flag=prsu_anon marks
        // success.
        f["tbuname"] = "王五"; f["tbtel"] = "020-11112222"; f["tbmobile"] = "13700000000"; f["tbemail"] = "w@example.com";
        await b.Post("btnOK", f, Accounts.Photos());
        Assert.Contains("flag=prsu_anon", b.Url.Query);
        string id = RentIdIn(await b.Get("/RentList.aspx"), title);
        Assert.Contains("王五", await b.Get("/showRent.aspx?RentID=" + id));
    }

    [Fact]
    public async Task VisitorCommentsAndOwnerAndAdminSeeTheComment()
    {
        var owner = new Browser();
        await Accounts.RegisterPerson(owner);
        string title = Browser.Unique("评论房");
        string id = await PostRental(owner, title);

        var v = new Browser();
        await v.Get("/showRent.aspx?RentID=" + id);
        string text = Browser.Unique("采光很好");
        // The comment box posts through the UserComments1 control on the listing page; flag=arcsuc
        // marks success.
        await v.Post("UserComments1$btncomOK", new() { ["UserComments1$tbcommcontent"] = text });
        Assert.Contains("flag=arcsuc", v.Url.Query);
        Assert.Contains(text, await v.Get("/showRent.aspx?RentID=" + id));
        Assert.Contains(text, await owner.Get("/MyRentComments.aspx"));
        // The owner's list counts the one comment.
        Assert.Contains("1条评论", await owner.Get("/MyRents.aspx"));

        var a = await Accounts.Admin();
        string html = await a.Get("/fenvanex/RentComm.aspx");
        Assert.Contains(text, html);
        // Posting the delete button in the comment's row removes it from the listing page.
        await a.Post(Browser.InputInRow(html, text, "input[value=删除]"));
        Assert.DoesNotContain(text, await v.Get("/showRent.aspx?RentID=" + id));
    }

    [Fact]
    public async Task MemberRefreshesAtThePointsCostMarksLetAndDeletesOwnListing()
    {
        var b = new Browser();
        await Accounts.RegisterPerson(b);
        string title = Browser.Unique("刷新房");
        string id = await PostRental(b, title);

        // no points yet: refreshing is refused
        string mine = await b.Get("/MyRents.aspx");
        // The member has no points yet, so refreshing the ticked listing redirects to the points
        // tip page.
        await b.Post("Button1", new() { [Browser.InputInRow(mine, title, "input[type=checkbox]")] = "on" });
        Assert.Contains("Users_ScoreTip.aspx", b.Url.AbsolutePath);

        // the admin gives the member 3 points; a refresh costs 1
        var a = await Accounts.Admin();
        string view = await a.Get("/fenvanex/Rent_View.aspx?RentID=" + id);
        string uid = Regex.Match(view, "User_View\\.aspx\\?UserID=(\\d+)").Groups[1].Value;
        await a.Get("/fenvanex/User_View.aspx?UserID=" + uid);
        await a.Post("btnAdd", new() { ["tbagentscore"] = "3" });
        mine = await b.Get("/MyRents.aspx");
        await b.Post("Button1", new() { [Browser.InputInRow(mine, title, "input[type=checkbox]")] = "on" });
        // With points the refresh returns to the member's list.
        Assert.EndsWith("/MyRents.aspx", b.Url.AbsolutePath);
        // The balance is read from the admin's edit form; 3 points less one refresh leaves 2.
        var user = new HtmlParser().ParseDocument(await a.Get("/fenvanex/User_View.aspx?UserID=" + uid));
        Assert.Equal("2", user.QuerySelector("input[name=tbagentscore]").GetAttribute("value"));

        // mark it let, then delete it
        await b.Get("/shop_isrented.aspx?rentid=" + id);
        Assert.Contains(title, b.Html);
        // Button1 on that page marks the listing let, and the member's list then shows it as done.
        await b.Post("Button1");
        Assert.Contains("已成交", await b.Get("/MyRents.aspx"));
        // b.Html is the member's list just fetched, so the delete button is taken from its row.
        await b.Post(Browser.InputInRow(b.Html, title, "input[value=删除]"));
        Assert.DoesNotContain(title, await b.Get("/MyRents.aspx"));
        Assert.DoesNotContain(title, await b.Get("/RentList.aspx"));
    }

    [Fact]
    public async Task AdminEditsAuditsAndDeletesListing()
    {
        var b = new Browser();
        await Accounts.RegisterPerson(b);
        string title = Browser.Unique("审核房");
        string id = await PostRental(b, title);

        // new listings are public at once (isauditedinfo=no); the admin edits it and withdraws the audit
        var a = await Accounts.Admin();
        await a.Get("/fenvanex/Rent_View.aspx?RentID=" + id);
        string edited = title + "改";
        // The title edit and the unticked audit box go in one post.
        await a.Post("btnAdd", new() { ["tbtitle"] = edited, ["cbisaudited"] = null });
        Assert.Contains("成功", a.Html);
        var v = new Browser();
        Assert.DoesNotContain(edited, await v.Get("/RentList.aspx"));
        await v.Get("/showRent.aspx?RentID=" + id);
        Assert.DoesNotContain(edited, v.Html);

        string list = await a.Get("/fenvanex/RentInfo.aspx?action=noaudited");
        Assert.Contains(edited, list);
        // The audit box is the checkbox whose name ends in CheckBox2; Button2 audits the ticked
        // rows, after which the edited listing is public again.
        await a.Post("Button2", new() { [Browser.InputInRow(list, edited, "input[type=checkbox][name$=CheckBox2]")] = "on" });
        Assert.Contains(edited, await v.Get("/RentList.aspx"));

        list = await a.Get("/fenvanex/RentInfo.aspx?action=all");
        // Deleting from the full admin list removes it from both the admin and the public lists.
        await a.Post(Browser.InputInRow(list, edited, "input[value=删除]"));
        Assert.DoesNotContain(edited, await a.Get("/fenvanex/RentInfo.aspx?action=all"));
        Assert.DoesNotContain(edited, await v.Get("/RentList.aspx"));
    }

    [Fact]
    public async Task EmptyTitleIsRefused()
    {
        var b = new Browser();
        await Accounts.RegisterPerson(b);
        await b.Get("/AddRent.aspx");
        var f = Form("", Browser.Unique("q"));
        await b.Post("btnOK", f);
        Assert.EndsWith("/AddRent.aspx", b.Url.AbsolutePath);
        Assert.Contains("请填写标题", b.Html);
        // An empty title cannot be searched for, so the unique quarter name checks that nothing
        // was saved.
        Assert.DoesNotContain(f["tbquartername"], await b.Get("/MyRents.aspx"));
    }

    [Fact]
    public async Task OtherMemberCannotEditOrMarkTheListing()
    {
        var owner = new Browser();
        await Accounts.RegisterPerson(owner);
        string title = Browser.Unique("别人的房");
        string id = await PostRental(owner, title);

        var other = new Browser();
        await Accounts.RegisterPerson(other);
        // Another member opening the edit or the let page of this listing must be sent elsewhere,
        // with the title not shown.
        await other.Get("/AddRent.aspx?ID=" + id);
        Assert.DoesNotContain("AddRent", other.Url.AbsolutePath);
        Assert.DoesNotContain(title, other.Html);
        await other.Get("/shop_isrented.aspx?rentid=" + id);
        Assert.DoesNotContain("shop_isrented", other.Url.AbsolutePath);
        Assert.DoesNotContain(title, other.Html);
    }
}
