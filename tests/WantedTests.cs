/*
 * Drives the site's want-to-rent and want-to-buy pages through Browser sessions, posting forms and
 * then checking public lists, detail pages, member lists and admin grids. Helpers build form
 * dictionaries, post them from the add page, assert the redirect flag, then scrape the new
 * record's id from the member's own list by a link whose text is the title. Each test starts a
 * fresh Browser and makes its title with Browser.Unique, and later checks find the record only by
 * that title text. The id then leads to the detail page, edit form and admin view, while RowInputs
 * names a grid row's button or checkbox for audit and delete posts.
 */
using System.Text.RegularExpressions;
using AngleSharp.Html.Parser;

namespace House.Tests;

/// <summary>Wanted ads: want-to-rent (求租) and want-to-buy (求购) requests.</summary>
public class WantedTests
{
    /// <summary>
    /// Later assertions depend on these values: price 1500 must show as "1500元/月", and floors 2 and
    /// 10 must appear in the floor-range sentence.
    /// </summary>
    private static Dictionary<string, string> QiuZuForm(string title) => new()
    {
        ["tbtitle"] = title, ["tbregions"] = "天河", ["tbfloor"] = "2", ["tbtopfloors"] = "10",
        ["tbprice"] = "1500", ["FreeTextBox1"] = "近地铁，家具齐全",
    };

    /// <summary>
    /// Price 120 is expected to render as "120万", and tbfangwei is expected back verbatim on the
    /// detail page and in the admin form.
    /// </summary>
    private static Dictionary<string, string> BuyForm(string title) => new()
    {
        ["tbtitle"] = title, ["tbregions"] = "海珠", ["tbfloor"] = "1", ["tbtopfloors"] = "20", ["tbprice"] = "120",
        ["tbsize"] = "80", ["tbhouseage"] = "10", ["tbfangwei"] = "南北通透", ["FreeTextBox1"] = "急购两房",
    };

    /// <summary>
    /// Adds the contact fields to the same dictionary and returns it, so it can wrap QiuZuForm or
    /// BuyForm inline for the anonymous forms.
    /// </summary>
    private static Dictionary<string, string> Contact(Dictionary<string, string> form, string name)
    {
        form["tbuname"] = name; form["tbtel"] = "87654321"; form["tbmobile"] = "13712345678"; form["tbemail"] = "anon@example.com";
        return form;
    }

    private static async Task<string> PostQiuZu(Browser b, string title)
    {
        // Post names only the button and the fields, so the add page is loaded first.
        await b.Get("/AddQiuZu.aspx");
        await b.Post("btnOK", QiuZuForm(title));
        Assert.Contains("flag=pzsu", b.Url.ToString());
        // The id is not taken from the post's response; it is read from the member's own list by
        // matching the unique title.
        return IdOf(await b.Get("/MyQiuZus.aspx"), "ShowWant.aspx?QZID=", title);
    }

    private static async Task<string> PostBuy(Browser b, string title)
    {
        await b.Get("/AddBuy.aspx");
        await b.Post("btnOK", BuyForm(title));
        Assert.Contains("flag=pqsu", b.Url.ToString());
        return IdOf(await b.Get("/MyBuys.aspx"), "ShowBuy.aspx?BuyID=", title);
    }

    /// <summary>The id in the link "prefix{id}" whose text is the title.</summary>
    private static string IdOf(string html, string prefix, string title)
    {
        // Both parts are escaped, so characters in the prefix or title match literally. For
        // `ShowWant.aspx?QZID=42" class="x">T<` with title T, group 1 is "42". The link text must
        // equal the title exactly, with no whitespace or markup around it.
        var m = Regex.Match(html, Regex.Escape(prefix) + @"(\d+)""[^>]*>" + Regex.Escape(title) + "<");
        Assert.True(m.Success, "no link to " + title);
        return m.Groups[1].Value;
    }

    /// <summary>The names of the inputs in the grid row that shows the text.</summary>
    private static List<string> RowInputs(string html, string text)
    {
        // First throws if no row's text contains the string, which fails the test. Inputs come
        // back in document order, and callers take [0] as the row's own action button.
        var row = new HtmlParser().ParseDocument(html).QuerySelectorAll("tr").First(r => r.TextContent.Contains(text));
        return row.QuerySelectorAll("input").Select(i => i.GetAttribute("name")).ToList();
    }

    [Fact]
    public async Task MemberPostsWantToRentFindsItInListAndPageAndEditsIt()
    {
        var b = new Browser();
        await Accounts.RegisterPerson(b);
        string title = Browser.Unique("求租");
        string id = await PostQiuZu(b, title);

        Assert.Contains(title, await b.Get("/QiuZu.aspx"));
        string page = await b.Get("/ShowWant.aspx?QZID=" + id);
        Assert.Contains(title, page);
        Assert.Contains("1500元/月", page);
        // The two spaces before the second 楼 must match the page's text exactly.
        Assert.Contains("最低 2 楼，最高 10  楼", page);
        Assert.Contains("张三", page);

        // Opening the add page with ID switches it to editing. The prefilled title is checked
        // before a post that sends only the changed fields.
        await b.Get("/AddQiuZu.aspx?ID=" + id);
        Assert.Contains("value=\"" + title + "\"", b.Html);
        await b.Post("btnOK", new() { ["tbtitle"] = title + "改", ["tbprice"] = "2000" });
        Assert.Contains("flag=uzsu", b.Url.ToString());
        page = await b.Get("/ShowWant.aspx?QZID=" + id);
        Assert.Contains(title + "改", page);
        Assert.Contains("2000元/月", page);
    }

    [Fact]
    public async Task MemberPostsWantToBuyFindsItInListAndPageAndEditsIt()
    {
        var b = new Browser();
        await Accounts.RegisterPerson(b);
        string title = Browser.Unique("求购");
        string id = await PostBuy(b, title);

        Assert.Contains(title, await b.Get("/BuyList.aspx"));
        string page = await b.Get("/ShowBuy.aspx?BuyID=" + id);
        Assert.Contains(title, page);
        Assert.Contains("120万", page);
        Assert.Contains("南北通透", page);
        Assert.Contains("张三", page);

        await b.Get("/AddBuy.aspx?ID=" + id);
        Assert.Contains("value=\"" + title + "\"", b.Html);
        // rbfcz is posted as 无所谓 and later looked for on the detail page.
        await b.Post("btnOK", new() { ["tbtitle"] = title + "改", ["rbfcz"] = "无所谓" });
        Assert.Contains("flag=uqsu", b.Url.ToString());
        page = await b.Get("/ShowBuy.aspx?BuyID=" + id);
        Assert.Contains(title + "改", page);
        Assert.Contains("无所谓", page);
    }

    [Fact]
    public async Task VisitorPostsBothKindsWithoutAccount()
    {
        var b = new Browser();
        string qz = Browser.Unique("匿名求租");
        await b.Get("/AddQiuZu_Anon.aspx");
        // A visitor has no account, so the contact fields are required here, and the contact name
        // is expected on the detail page.
        await b.Post("btnOK", Contact(QiuZuForm(qz), "赵六"));
        Assert.Contains("flag=pzsu_anon", b.Url.ToString());
        string list = await b.Get("/QiuZu.aspx");
        Assert.Contains(qz, list);
        // The id comes from the public list, because a visitor has no member list.
        Assert.Contains("赵六", await b.Get("/ShowWant.aspx?QZID=" + IdOf(list, "ShowWant.aspx?QZID=", qz)));

        string buy = Browser.Unique("匿名求购");
        await b.Get("/AddBuy_Anon.aspx");
        await b.Post("btnOK", Contact(BuyForm(buy), "钱七"));
        // The success flag is asserted as its exact string, which is not the rent form's pattern
        // with "_buy" added.
        Assert.Contains("flag=pqsu_non", b.Url.ToString());
        list = await b.Get("/BuyList.aspx");
        Assert.Contains(buy, list);
        Assert.Contains("钱七", list);
    }

    [Fact]
    public async Task MemberDeletesOwnRequests()
    {
        var b = new Browser();
        await Accounts.RegisterPerson(b);
        string qz = Browser.Unique("求租");
        await PostQiuZu(b, qz);
        string html = await b.Get("/MyQiuZus.aspx");
        // Posting the row's first input deletes it, and the public list must then lack the title.
        await b.Post(RowInputs(html, qz)[0]);
        Assert.Contains("删除成功", b.Html);
        Assert.DoesNotContain(qz, await b.Get("/QiuZu.aspx"));

        string buy = Browser.Unique("求购");
        await PostBuy(b, buy);
        html = await b.Get("/MyBuys.aspx");
        await b.Post(RowInputs(html, buy)[0]);
        Assert.Contains("删除成功", b.Html);
        Assert.DoesNotContain(buy, await b.Get("/BuyList.aspx"));
    }

    [Fact]
    public async Task AgentIsRefused()
    {
        var b = new Browser();
        await Accounts.RegisterAgent(b);
        await b.Get("/AddQiuZu.aspx");
        // An agent is redirected to Tips with a separate flag for each kind. For the member lists,
        // the test checks only that the URL left the page.
        Assert.Contains("Tips.aspx?flag=nopqz", b.Url.ToString());
        await b.Get("/AddBuy.aspx");
        Assert.Contains("Tips.aspx?flag=nopqg", b.Url.ToString());
        await b.Get("/MyQiuZus.aspx");
        Assert.DoesNotContain("MyQiuZus", b.Url.ToString());
        await b.Get("/MyBuys.aspx");
        Assert.DoesNotContain("MyBuys", b.Url.ToString());
    }

    [Fact]
    public async Task AdminEditsAuditsAndDeletesWantToRent()
    {
        var m = new Browser();
        await Accounts.RegisterPerson(m);
        string title = Browser.Unique("求租");
        string id = await PostQiuZu(m, title);

        // The admin uses its own session, so the member's Browser m stays logged in for the
        // public-page checks at the end.
        var a = await Accounts.Admin();
        // posted requests are audited at once (isauditedinfo=no)
        Assert.Contains(title, await a.Get("/fenvanex/QiuZuInfo.aspx?action=audited"));

        await a.Get("/fenvanex/QiuZu_View.aspx?QZID=" + id);
        Assert.Contains("value=\"" + title + "\"", a.Html);
        // Mapping cbisaudited to null and then finding the record under action=noaudited shows
        // that this save clears its audited state.
        await a.Post("btnAdd", new() { ["tbtitle"] = title + "改", ["cbisaudited"] = null });
        string list = await a.Get("/fenvanex/QiuZuInfo.aspx?action=noaudited");
        Assert.Contains(title + "改", list);

        // The record's CheckBox2 is ticked and posted with Button2, which moves it out of the
        // unaudited grid and back under audited.
        await a.Post("Button2", new() { [RowInputs(list, title + "改").First(n => n.EndsWith("CheckBox2"))] = "on" });
        Assert.DoesNotContain(title + "改", a.Html);
        list = await a.Get("/fenvanex/QiuZuInfo.aspx?action=audited");
        Assert.Contains(title + "改", list);

        await a.Post(RowInputs(list, title + "改")[0]);
        // The edited title starts with the original one, so checking for the original title rules
        // out both versions in the admin and public lists.
        Assert.DoesNotContain(title, await a.Get("/fenvanex/QiuZuInfo.aspx"));
        Assert.DoesNotContain(title, await m.Get("/QiuZu.aspx"));
    }

    [Fact]
    public async Task AdminEditsAuditsAndDeletesWantToBuy()
    {
        var m = new Browser();
        await Accounts.RegisterPerson(m);
        string title = Browser.Unique("求购");
        string id = await PostBuy(m, title);

        var a = await Accounts.Admin();
        Assert.Contains(title, await a.Get("/fenvanex/BuyInfo.aspx?action=audited"));

        await a.Get("/fenvanex/Buy_View.aspx?QGID=" + id);
        Assert.Contains("value=\"南北通透\"", a.Html);
        // Size 95 should show as "95㎡" on the member's detail page even while the record is
        // unaudited.
        await a.Post("btnAdd", new() { ["tbtitle"] = title + "改", ["tbhousesize"] = "95", ["cbisaudited"] = null });
        string list = await a.Get("/fenvanex/BuyInfo.aspx?action=noaudited");
        Assert.Contains(title + "改", list);
        Assert.Contains("95㎡", await m.Get("/ShowBuy.aspx?BuyID=" + id));

        await a.Post("Button2", new() { [RowInputs(list, title + "改").First(n => n.EndsWith("CheckBox2"))] = "on" });
        list = await a.Get("/fenvanex/BuyInfo.aspx?action=audited");
        Assert.Contains(title + "改", list);

        // Deletion here ticks the row's CheckBox1 and posts Button1, not the row's first input as
        // in the rent test.
        await a.Post("Button1", new() { [RowInputs(list, title + "改").First(n => n.EndsWith("CheckBox1"))] = "on" });
        Assert.DoesNotContain(title, await a.Get("/fenvanex/BuyInfo.aspx"));
        Assert.DoesNotContain(title, await m.Get("/BuyList.aspx"));
    }

    [Fact]
    public async Task PostingPagesSendVisitorsAndMembersWhereTheyBelong()
    {
        var v = new Browser();
        await v.Get("/AddQiuZu.aspx");
        // The match ignores case, so the login page's capitalisation in the redirect doesn't
        // matter.
        Assert.Contains("userlogin.aspx", v.Url.ToString(), StringComparison.OrdinalIgnoreCase);
        await v.Get("/AddBuy.aspx");
        Assert.Contains("userlogin.aspx", v.Url.ToString(), StringComparison.OrdinalIgnoreCase);

        // anonymous posting is on (niminfabu=yes) for visitors; members are sent to the member form
        var b = new Browser();
        await b.Get("/AddQiuZu_Anon.aspx");
        // Without an account, the visitor stays on the anonymous form.
        Assert.EndsWith("/AddQiuZu_Anon.aspx", b.Url.ToString());
        await Accounts.RegisterPerson(b);
        // The id is kept so a second member can try to edit this request.
        string id = await PostQiuZu(b, Browser.Unique("求租"));
        await b.Get("/AddQiuZu_Anon.aspx");
        Assert.EndsWith("/AddQiuZu.aspx", b.Url.ToString());
        await b.Get("/AddBuy_Anon.aspx");
        Assert.EndsWith("/AddBuy.aspx", b.Url.ToString());

        // another member can't edit someone else's request
        var other = new Browser();
        await Accounts.RegisterPerson(other);
        await other.Get("/AddQiuZu.aspx?ID=" + id);
        // The other member is sent to their own list instead of the edit form.
        Assert.EndsWith("/MyQiuZus.aspx", other.Url.ToString());
    }
}
