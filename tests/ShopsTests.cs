/*
 * Exercises agents' shops end to end. An agent registered by Agent is located through the
 * directory's keyword search, visitors send messages and commissions from fresh Browsers, and the
 * agent reads them with its own Browser. Meanwhile an admin Browser sets points, edits and
 * deletes. SetScore and Score write and read the agent's points on the admin's User_View form, so
 * tests can check what reading a commission or featuring a shop costs. Some records are removed
 * again at the end of a test because the site limits how many it shows.
 */
using System.Text.RegularExpressions;
using AngleSharp.Html.Parser;

namespace House.Tests;

/// <summary>Agents and their shops: the directory, the shop pages, messages and commissions, shop settings, admin management.</summary>
public class ShopsTests
{
    /// <summary>Registers an agent; returns its account and UserID (found through the directory's keyword search).</summary>
    private static async Task<(string acc, string uid)> Agent(Browser b)
    {
        string acc = await Accounts.RegisterAgent(b);
        // The search runs in a separate anonymous Browser. The first ShowAgent.aspx?UserID= link
        // in the results is taken as this agent's, and an empty match fails the test.
        string html = await new Browser().Get("/Agent.aspx?kw=" + acc);
        string uid = Regex.Match(html, "ShowAgent\\.aspx\\?UserID=(\\d+)").Groups[1].Value;
        Assert.NotEqual("", uid);
        return (acc, uid);
    }

    private static async Task SendMessage(string uid, string text)
    {
        var v = new Browser();
        await v.Get("/ShopSendMsg.aspx?UserID=" + uid);
        await v.Post("btnok", new() { ["tbname"] = "王先生", ["tbmail"] = "wang@example.com", ["tbmsg"] = text });
        // Success is judged only by the flag=addmsgsucc query on the page the post ends on.
        Assert.Contains("flag=addmsgsucc", v.Url.Query);
    }

    private static async Task Commission(string uid, string name)
    {
        var v = new Browser();
        await v.Get("/ShopWT.aspx?UserID=" + uid);
        // Field names carry the AgentWT1$ prefix of the form's control. The text sent in tbcontent
        // is what showshopwt must or must not reveal later.
        await v.Post("AgentWT1$btnok", new()
        {
            ["AgentWT1$tbname"] = name, ["AgentWT1$tbtel"] = "13700000000", ["AgentWT1$tbmail"] = "c@example.com",
            ["AgentWT1$tbregions"] = "天河区", ["AgentWT1$tbprice"] = "3000以内", ["AgentWT1$tbcontent"] = "求两房近地铁",
        });
        Assert.Contains("flag=addwtsucc", v.Url.Query);
    }

    private static async Task<string> WTIdOf(Browser agent, string name)
    {
        // The WTID comes from the MyWT link whose text is the sender's name followed by a fixed
        // suffix. The name is put into the pattern unescaped, so it must hold no regex
        // metacharacters.
        var m = Regex.Match(await agent.Get("/MyWT.aspx"), "showshopwt\\.aspx\\?WTID=(\\d+)\">" + name + "的委托<");
        Assert.True(m.Success);
        return m.Groups[1].Value;
    }

    private static async Task SetScore(Browser admin, string uid, string score)
    {
        await admin.Get("/fenvanex/User_View.aspx?UserID=" + uid);
        await admin.Post("btnAdd", new() { ["tbagentscore"] = score });
    }

    /// <summary>
    /// Reads the points back as the value attribute of the tbagentscore input on the admin's user
    /// page.
    /// </summary>
    internal static async Task<string> Score(Browser admin, string uid) =>
        new HtmlParser().ParseDocument(await admin.Get("/fenvanex/User_View.aspx?UserID=" + uid))
            .QuerySelector("input[name=tbagentscore]").GetAttribute("value");

    /// <summary>The admin finds the agent's shop by account at /fenvanex/AgentShops.aspx; returns its ShopID.</summary>
    private static async Task<string> ShopIdOf(Browser admin, string acc)
    {
        await admin.Get("/fenvanex/AgentShops.aspx");
        await admin.Post("Button2", new() { ["TextBox1"] = acc });
        // After the search by account, the first Shop_View link on the page gives the ShopID; an
        // empty match fails the test.
        string sid = Regex.Match(admin.Html, "Shop_View\\.aspx\\?ShopID=(\\d+)").Groups[1].Value;
        Assert.NotEqual("", sid);
        return sid;
    }

    [Fact]
    public async Task AgentShopIsInDirectoryByKeywordAndRegionAndShowsItsListings()
    {
        var b = new Browser();
        var (acc, uid) = await Agent(b);

        // the keyword box of the directory
        var v = new Browser();
        await v.Get("/Agent.aspx");
        // The post names no button. The image button counts as clicked because its .x and .y
        // coordinates are sent, and the search then lands on an address with kw= and the account.
        await v.Post(null, new() { ["Searcher_Agent1$tbkw"] = acc, ["Searcher_Agent1$imagent.x"] = "3", ["Searcher_Agent1$imagent.y"] = "3" });
        Assert.Contains("kw=" + acc, v.Url.Query);
        Assert.Contains("ShowAgent.aspx?UserID=" + uid + "\"", v.Html);
        // its region (the first one, Reg-Age's default) lists it
        string region = Regex.Match(v.Html, "Agent\\.aspx\\?RegionID=(\\d+)").Groups[1].Value;
        // The first RegionID link on the results page is taken as the agent's region, and that
        // region's listing must show the fixed company prefix followed by the account.
        Assert.Contains("测试地产" + acc, await v.Get("/Agent.aspx?RegionID=" + region));

        string rent = Browser.Unique("网店租"), sale = Browser.Unique("网店售");
        await RentTests.PostRental(b, rent);
        await SellTests.PostSale(b, sale);
        // The shop home must show both new listings and the company text, and the rent and sell
        // pages must each show their own listing.
        string home = await v.Get("/ShowAgent.aspx?UserID=" + uid);
        Assert.Contains(rent, home);
        Assert.Contains(sale, home);
        Assert.Contains("测试地产" + acc, home);
        Assert.Contains(rent, await v.Get("/ShopRent.aspx?UserID=" + uid));
        Assert.Contains(sale, await v.Get("/ShopSell.aspx?UserID=" + uid));

        // sales are limited site-wide: the admin deletes it again (agents can't)
        var a = await Accounts.Admin();
        string list = await a.Get("/fenvanex/SellInfo.aspx?action=all");
        // Browser.InputInRow picks the delete button in the sale's row of the admin list. After
        // the post, the shop's sell page must no longer show the sale.
        await a.Post(Browser.InputInRow(list, sale, "input[value=删除]"));
        Assert.DoesNotContain(sale, await v.Get("/ShopSell.aspx?UserID=" + uid));
    }

    [Fact]
    public async Task VisitorMessageIsReadInTheInboxAndDeleted()
    {
        var b = new Browser();
        var (_, uid) = await Agent(b);
        string text = Browser.Unique("留言");
        await SendMessage(uid, text);

        string box = await b.Get("/MyMsgBox.aspx");
        Assert.Contains("未读", box);
        // The message ID is read from the showshopmsg link whose text begins with the message.
        string id = Regex.Match(box, "showshopmsg\\.aspx\\?MsgID=(\\d+)\">" + text).Groups[1].Value;
        // another agent neither reads it nor marks it read
        var other = new Browser();
        await Agent(other);
        // The other agent opening the same MsgID must not see the text, and the owner's inbox must
        // still read unread afterwards. Only the owner's own view turns it read.
        Assert.DoesNotContain(text, await other.Get("/showshopmsg.aspx?MsgID=" + id));
        Assert.Contains("未读", await b.Get("/MyMsgBox.aspx"));
        string msg = await b.Get("/showshopmsg.aspx?MsgID=" + id);
        Assert.Contains(text, msg);
        Assert.Contains("wang@example.com", msg);
        box = await b.Get("/MyMsgBox.aspx");
        Assert.Contains("已读", box);

        // Deleting through the inbox row's button removes the message from the owner's list.
        await b.Post(Browser.InputInRow(box, text, "input[value=删除]"));
        Assert.DoesNotContain(text, await b.Get("/MyMsgBox.aspx"));
    }

    [Fact]
    public async Task CommissionIsReadForPointsAndRefusedWithoutThem()
    {
        var b = new Browser();
        var (_, uid) = await Agent(b);
        // The unique value is cut to its first 8 characters for the commission's name, and WTIdOf
        // finds the commission by that name.
        string name = Browser.Unique("c").Substring(0, 8);
        await Commission(uid, name);
        string id = await WTIdOf(b, name);

        // 25 points: reading costs 20 (PaySettings.RecomAgentScores), a second reading nothing
        var a = await Accounts.Admin();
        await SetScore(a, uid, "25");
        string wt = await b.Get("/showshopwt.aspx?WTID=" + id);
        Assert.Contains("求两房近地铁", wt);
        Assert.Contains("13700000000", wt);
        // Worked through: 25 points are set, the first reading takes 20 and leaves 5, and reading
        // the same commission again still leaves 5.
        Assert.Equal("5", await Score(a, uid));
        await b.Get("/showshopwt.aspx?WTID=" + id);
        Assert.Equal("5", await Score(a, uid));
        Assert.Contains("已读", await b.Get("/MyWT.aspx"));

        // 5 points are too few for the next one
        string other = Browser.Unique("d").Substring(0, 8);
        await Commission(uid, other);
        await b.Get("/showshopwt.aspx?WTID=" + await WTIdOf(b, other));
        // At 5 points, below the 20 a reading costs, opening the next commission redirects with
        // flag=noengscoreofviewwt.
        Assert.Contains("flag=noengscoreofviewwt", b.Url.Query);

        // no points: refused
        await SetScore(a, uid, "0");
        string third = Browser.Unique("e").Substring(0, 8);
        await Commission(uid, third);
        string thirdId = await WTIdOf(b, third);
        await b.Get("/showshopwt.aspx?WTID=" + thirdId);
        // At 0 points the redirect carries flag=noscoreofviewwt instead.
        Assert.Contains("flag=noscoreofviewwt", b.Url.Query);
        // the refusal ends the page: the answer holds nothing of the commission, and it stays unread
        var raw = new HttpClient(new HttpClientHandler { CookieContainer = b.Cookies, AllowAutoRedirect = false }) { BaseAddress = new Uri(Browser.Site) };
        for (int i = 0; i < 10; i++)
            Assert.DoesNotContain("求两房近地铁", await (await raw.GetAsync("/showshopwt.aspx?WTID=" + thirdId)).Content.ReadAsStringAsync());
        Assert.Contains("未读", Browser.RowWith(await b.Get("/MyWT.aspx"), third + "的委托").TextContent);
    }

    [Fact]
    public async Task AgentSavesShopSettingsWithPhoto()
    {
        var b = new Browser();
        var (_, uid) = await Agent(b);
        string company = Browser.Unique("新公司");
        await b.Get("/MyAffiche.aspx");
        // The value of the last option in dlregin becomes the shop's region, and
        // Agent.aspx?RegionID= with that value must list the new company afterwards.
        string region = new HtmlParser().ParseDocument(b.Html).QuerySelectorAll("select[name=dlregin] option").Last().GetAttribute("value");
        await b.Post("btnOK", new() { ["tbcompany"] = company, ["dlregin"] = region, ["tbadd"] = "体育西路9号", ["tbintro"] = "专营天河二手房" },
            new() { ["File1"] = ("me.bmp", Accounts.Photo()) });
        Assert.Contains("成功", b.Html);

        string shop = await new Browser().Get("/ShowAgent.aspx?UserID=" + uid);
        Assert.Contains(company, shop);
        Assert.Contains("体育西路9号", shop);
        Assert.Contains("专营天河二手房", shop);
        // The uploaded image appears under an AgentPics path of three numeric segments ending in
        // _1_s.jpg, although a .bmp was sent.
        Assert.Matches("AgentPics/\\d+/\\d+/\\d+_1_s\\.jpg", shop);
        Assert.Contains(company, await new Browser().Get("/Agent.aspx?RegionID=" + region));
    }

    [Fact]
    public async Task AgentRecommendsOwnListingOnTheShopHome()
    {
        var b = new Browser();
        var (_, uid) = await Agent(b);
        string rent = Browser.Unique("推荐租");
        string id = await RentTests.PostRental(b, rent);
        // Recommended cuts the page from the first marker text up to the second. If either marker
        // is absent, IndexOf gives -1 and Substring throws, failing the test.
        string Recommended(string html) => html.Substring(html.IndexOf("推荐出租房"), html.IndexOf("最新二手房") - html.IndexOf("推荐出租房"));
        Assert.DoesNotContain(rent, Recommended(await new Browser().Get("/ShowAgent.aspx?UserID=" + uid)));

        // another agent can't recommend it
        var other = new Browser();
        await Accounts.RegisterAgent(other);
        // Another agent opening the recommend page for this rental gets a page without its title.
        await other.Get("/shop_recomrent.aspx?rentid=" + id);
        Assert.DoesNotContain(rent, other.Html);

        await b.Get("/shop_recomrent.aspx?rentid=" + id);
        Assert.Contains(rent, b.Html);
        // The owner's Button1 post ends on MyRents, and the rental then appears inside the
        // recommended section.
        await b.Post("Button1");
        Assert.EndsWith("/MyRents.aspx", b.Url.AbsolutePath);
        Assert.Contains(rent, Recommended(await new Browser().Get("/ShowAgent.aspx?UserID=" + uid)));
    }

    [Fact]
    public async Task AgentFeaturesShopForPoints()
    {
        var b = new Browser();
        var (acc, uid) = await Agent(b);
        await b.Get("/Users_RecomMyShop.aspx");
        Assert.Contains("积分", b.Html);
        Assert.Contains("disabled", b.Html);   // 0 points: the button is off

        var a = await Accounts.Admin();
        await SetScore(a, uid, "30");
        await b.Get("/Users_RecomMyShop.aspx");
        // With 30 points set, featuring costs 20, and the admin then reads back 10.
        await b.Post("btnsubmit");
        Assert.Contains("推荐成功", b.Html);
        Assert.Equal("10", await Score(a, uid));
        Assert.Contains("到期", await b.Get("/Users_RecomMyShop.aspx"));

        // the home page's places are limited (PaySettings.RecomAgentCounts): the admin takes it off again
        await a.Get("/fenvanex/Shop_View.aspx?ShopID=" + await ShopIdOf(a, acc));
        // cbisrecom is sent as null to turn the shop's feature off again.
        await a.Post("btnAdd", new() { ["cbisrecom"] = null });
        Assert.Contains("成功", a.Html);
    }

    [Fact]
    public async Task AdminEditsAndDeletesShopMessagesAndCommissions()
    {
        var b = new Browser();
        var (acc, uid) = await Agent(b);
        string text = Browser.Unique("管理留言");
        await SendMessage(uid, text);
        string name = Browser.Unique("e").Substring(0, 8);
        await Commission(uid, name);
        var a = await Accounts.Admin();

        // edit the shop
        await a.Get("/fenvanex/Shop_View.aspx?ShopID=" + await ShopIdOf(a, acc));
        string company = Browser.Unique("管理改");
        // The admin sets a new company and features the shop with a far end date. The shop must
        // then show under action=recom and on the public shop page.
        await a.Post("btnAdd", new() { ["tbcompany"] = company, ["cbisrecom"] = "on", ["tbisrecomenddate"] = "2099-01-01" });
        Assert.Contains("成功", a.Html);
        Assert.Contains(company, await a.Get("/fenvanex/AgentShops.aspx?action=recom"));
        Assert.Contains(company, await new Browser().Get("/ShowAgent.aspx?UserID=" + uid));

        // delete the message and the commission
        string msgs = await a.Get("/fenvanex/ShopMsg.aspx");
        // Deleting from the admin's ShopMsg and WT lists removes the message and the commission
        // from the agent's own lists.
        await a.Post(Browser.InputInRow(msgs, text, "input[value=删除]"));
        Assert.DoesNotContain(text, await b.Get("/MyMsgBox.aspx"));
        string wts = await a.Get("/fenvanex/WT.aspx");
        await a.Post(Browser.InputInRow(wts, name, "input[value=删除]"));
        Assert.DoesNotContain(name, await b.Get("/MyWT.aspx"));

        // delete the shop: it leaves the directory
        string list = await a.Get("/fenvanex/AgentShops.aspx");
        // Deleting the shop's row, found by its new company, removes it from the admin list and
        // from the public keyword search.
        await a.Post(Browser.InputInRow(list, company, "input[value=删除]"));
        Assert.DoesNotContain(company, await a.Get("/fenvanex/AgentShops.aspx"));
        Assert.DoesNotContain(company, await new Browser().Get("/Agent.aspx?kw=" + acc));
    }
}
