/*
 * Exercises developments (LPID) end to end. An admin session adds them in two steps with
 * AdminAdds, members submit them from AddHouse.aspx, and visitors read and comment on
 * ShowHouse.aspx, while the admin audits, edits and deletes them. IdIn and Browser.InputInRow
 * locate a row by its unique name, so each test finds only the data it made in shared lists. Most
 * tests end with Delete, which also checks that the development is gone from the admin list.
 */
using System.Text.RegularExpressions;
using AngleSharp.Html.Parser;

namespace House.Tests;

public class LouPanTests
{
    /// <summary>
    /// Takes the digits between the pattern and the closing quote of a link whose text is exactly
    /// the given text. For the pattern LPID= and markup LPID=42" class="a"&gt;Name&lt; it returns
    /// 42. The trailing &lt; keeps a name from matching a longer name that begins with it.
    /// </summary>
    private static string IdIn(string html, string pattern, string text)
    {
        var m = Regex.Match(html, pattern + "(\\d+)\"[^>]*>" + Regex.Escape(text) + "<");
        Assert.True(m.Success, text + " not found");
        return m.Groups[1].Value;
    }

    /// <summary>
    /// Field values shared by the member and admin forms, where only the name and the developer
    /// vary. The required-field test blanks the name and the address.
    /// </summary>
    private static Dictionary<string, string> Form(string name, string kfs) => new()
    {
        ["tbname"] = name, ["tbaddress"] = "天河路200号", ["tbprice"] = "25000", ["tbkfs"] = kfs, ["tbjindu"] = "在建",
        ["tbkaipandate"] = "2026-10", ["tbshouloutel"] = "020-38880000", ["FreeTextBox1"] = "地铁口精装小区",
    };

    /// <summary>The admin adds a development at /fenvanex/AddLouPan.aspx (one photo, one floor plan) and returns its LPID.</summary>
    internal static async Task<string> AdminAdds(Browser a, string name, string kfs = "测试地产")
    {
        await a.Get("/fenvanex/AddLouPan.aspx");
        // The first step saves the text and redirects to the picture page, whose form the next
        // Post submits.
        await a.Post("btnaddhouse", Form(name, kfs));
        Assert.Contains("AddLouPan_Pic.aspx", a.Url.AbsolutePath);
        // A multipart post with one photo in File1 and one floor plan in File7. Browser.Post sends
        // the page's other file inputs empty, as a browser does.
        await a.Post("btnaddhouse", null, new() { ["File1"] = ("front.bmp", Accounts.Photo()), ["File7"] = ("plan.bmp", Accounts.Photo()) });
        Assert.Contains("添加成功", a.Html);
        return IdIn(await a.Get("/fenvanex/LouPans.aspx"), "LouPan_View\\.aspx\\?LPID=", name);
    }

    internal static async Task Delete(Browser a, string name)
    {
        string list = await a.Get("/fenvanex/LouPans.aspx");
        // The delete button's name comes from the innermost row that contains the name. Posting
        // with only that button presses it.
        await a.Post(Browser.InputInRow(list, name, "input[value=删除]"));
        Assert.Contains("删除成功", a.Html);
        Assert.DoesNotContain(name, await a.Get("/fenvanex/LouPans.aspx"));
    }

    private static async Task Audit(Browser a, string name)
    {
        string list = await a.Get("/fenvanex/LouPans.aspx?action=noaudited");
        // Ticks the row's CheckBox2 in the not-yet-audited list and presses Button2, after which
        // the development shows in searches.
        await a.Post("Button2", new() { [Browser.InputInRow(list, name, "input[name$=CheckBox2]")] = "on" });
    }

    [Fact]
    public async Task MemberSubmitsDevelopmentWithPhotosAndFloorPlansAndSeesThemOnItsPage()
    {
        var b = new Browser();
        await Accounts.RegisterPerson(b);
        await b.Get("/AddHouse.aspx");
        string name = Browser.Unique("会员楼盘");
        await b.Post("btnaddhouse", Form(name, "会员地产"));
        Assert.Contains("AddHouse_Pic.aspx", b.Url.AbsolutePath);
        await b.Post("btnaddhouse", null, new()
        {
            ["File1"] = ("front.bmp", Accounts.Photo()), ["File2"] = ("garden.bmp", Accounts.Photo()),
            ["File7"] = ("plan1.bmp", Accounts.Photo()), ["File8"] = ("plan2.bmp", Accounts.Photo()),
        });
        Assert.Contains("flag=ahpicsu", b.Url.Query);

        var a = await Accounts.Admin();
        // A member's submission lands in the admin's not-yet-audited list, yet a visitor can
        // already open its page.
        string id = IdIn(await a.Get("/fenvanex/LouPans.aspx?action=noaudited"), "LouPan_View\\.aspx\\?LPID=", name);
        var v = new Browser();
        string page = await v.Get("/ShowHouse.aspx?HouseID=" + id);
        Assert.Contains(name, page);
        Assert.Contains("地铁口精装小区", page);
        Assert.Contains("会员地产", page);
        // Photos sit in numbered folders under uploads/loupan and floor plans under
        // uploads/loupan/huxing. The first pattern therefore counts only the two photo thumbnails
        // and the second only the two plan thumbnails.
        Assert.Equal(2, Regex.Matches(page, "src=\"uploads/loupan/\\d+/\\d+/[^\"]+_s\\.jpg\"").Count);
        var plans = Regex.Matches(page, "src=\"(uploads/loupan/huxing/[^\"]+_s\\.jpg)\"");
        Assert.Equal(2, plans.Count);
        // Fetching one thumbnail checks that the file was actually written, not just linked.
        await v.Get("/" + plans[0].Groups[1].Value);
        Assert.Equal(System.Net.HttpStatusCode.OK, v.Status);
        // the first photo became the cover
        Assert.Matches("src=\"http[^\"]*/uploads/loupan/\\d+/\\d+/[^\"]+_s\\.jpg\" alt=\"\" width=\"300\"", page);
        await Delete(a, name);
    }

    [Fact]
    public async Task AuditedDevelopmentIsFoundByRegionAreaAndKeyword()
    {
        var a = await Accounts.Admin();
        string kfs = Browser.Unique("开发商");
        string name = Browser.Unique("审核楼盘");
        string form = await a.Get("/fenvanex/AddLouPan.aspx");
        var doc = new HtmlParser().ParseDocument(form);
        // AdminAdds leaves ddlregion and ddlarea unset, so Browser.Post sends each list's selected
        // option, or its first when none is selected. The test takes the first options as the
        // region and the area the development gets.
        string gid = doc.QuerySelector("select[name=ddlregion] option").GetAttribute("value");
        string aid = doc.QuerySelector("select[name=ddlarea] option").GetAttribute("value");
        string id = await AdminAdds(a, name, kfs);

        var v = new Browser();
        // Before the audit the development is missing from the region search and the developer
        // search.
        Assert.DoesNotContain(name, await v.Get("/GZHouses.aspx?gid=" + gid));
        Assert.DoesNotContain(name, await v.Get("/GZHouses.aspx?kw=" + Uri.EscapeDataString(kfs)));
        await Audit(a, name);
        // After the audit it must appear, linked by its id, with no filter and with each of
        // region, area, name and developer.
        foreach (string q in new[] { "", "?gid=" + gid, "?aid=" + aid, "?kw=" + Uri.EscapeDataString(name), "?kw=" + Uri.EscapeDataString(kfs) })
            Assert.True((await v.Get("/GZHouses.aspx" + q)).Contains("HouseID=" + id + "\">" + name + "<"), "not listed at " + q);

        // the search box of the list
        await v.Get("/GZHouses.aspx");
        // No button name is passed. The image button is pressed by sending its click coordinates,
        // since a browser posts .x and .y for an image input.
        await v.Post(null, new() { ["Searcher_LouPan1$tbkw"] = kfs, ["Searcher_LouPan1$imlp.x"] = "3", ["Searcher_LouPan1$imlp.y"] = "3" });
        Assert.Contains("kw=", v.Url.Query);
        Assert.Contains(name, v.Html);
        await Delete(a, name);
    }

    [Fact]
    public async Task NameCheckTellsWhetherTheDevelopmentExists()
    {
        var a = await Accounts.Admin();
        string name = Browser.Unique("重名楼盘");
        await AdminAdds(a, name);

        var b = new Browser();
        await Accounts.RegisterPerson(b);
        string html = await b.Get("/AddHouse.aspx");
        // Reads the server-call address from the AjaxPro proxy script that the page emits for the
        // ValidateLouPan method.
        string url = Regex.Match(html, "var AddHouse = \\{ValidateLouPan: function\\(\\) \\{ return AjaxProCall\\('([^']+)'").Groups[1].Value;
        Assert.NotEqual("", url);
        using var http = new HttpClient { BaseAddress = new Uri(Browser.Site) };
        // Calls the method directly without cookies, passing the name as argument a0. The JSON
        // reply's value is 1 for an existing name and 0 for an unknown one.
        async Task<string> Check(string n) => await (await http.PostAsync(url + "?m=ValidateLouPan",
            new FormUrlEncodedContent(new Dictionary<string, string> { ["a0"] = n }))).Content.ReadAsStringAsync();
        Assert.Equal("{\"value\":1}", await Check(name));
        Assert.Equal("{\"value\":0}", await Check(Browser.Unique("新楼盘")));
        Assert.Contains("var admin_AddLouPan = {ValidateLouPan", await a.Get("/fenvanex/AddLouPan.aspx"));
        await Delete(a, name);
    }

    [Fact]
    public async Task VisitorCommentsOnDevelopmentAndAdminDeletesTheComment()
    {
        var a = await Accounts.Admin();
        string name = Browser.Unique("评论楼盘");
        string id = await AdminAdds(a, name);

        var v = new Browser();
        await v.Get("/ShowHouse.aspx?HouseID=" + id);
        string text = Browser.Unique("户型方正");
        // Controls inside the UserComments1 user control post under names prefixed with
        // UserComments1$.
        await v.Post("UserComments1$btncomOK", new() { ["UserComments1$tbcommcontent"] = text });
        Assert.Contains("flag=ahcsuc", v.Url.Query);
        Assert.Contains(text, await v.Get("/ShowHouse.aspx?HouseID=" + id));

        string list = await a.Get("/fenvanex/LouPans_Comm.aspx");
        Assert.Contains(name, list);
        // Finds the delete button in the admin comment row that holds the comment text.
        await a.Post(Browser.InputInRow(list, text, "input[value=删除]"));
        Assert.Contains("删除成功", a.Html);
        Assert.DoesNotContain(text, await v.Get("/ShowHouse.aspx?HouseID=" + id));
        await Delete(a, name);
    }

    [Fact]
    public async Task MemberSignsUpForGroupBuyAndMemberAndAdminSeeTheSignUp()
    {
        var a = await Accounts.Admin();
        string name = Browser.Unique("团购楼盘");
        string id = await AdminAdds(a, name);

        var b = new Browser();
        await Accounts.RegisterPerson(b);
        var form = new HtmlParser().ParseDocument(await b.Get("/ShowHouse.aspx?HouseID=" + id));
        Assert.Equal("020-12345678", form.QuerySelector("input[name=tbtel]").GetAttribute("value"));   // filled from the member
        string who = Browser.Unique("赵六");
        await b.Post("btnok", new() { ["tbname"] = who, ["tbhuxing"] = "三房两厅", ["tbaddress"] = "海珠路8号", ["RadioButtonList1"] = "gft", ["tbmsg"] = "周末看房\n谢谢" });
        Assert.Contains("flag=tglpsucc", b.Url.Query);
        // A fresh browser sees a sign-up count of 1 on the public page.
        Assert.Contains("共有&nbsp;<font color=red><b>1</b></font>", await new Browser().Get("/ShowHouse.aspx?HouseID=" + id));

        string mine = await b.Get("/MyTGLP.aspx");
        Assert.Contains(name, mine);
        Assert.Contains("购房团", mine);

        string list = await a.Get("/fenvanex/LPTG.aspx?lpid=" + id);
        string tgid = IdIn(list, "LPTG_View\\.aspx\\?TGID=", who);
        // Choosing gft in RadioButtonList1 files the sign-up under the gft filter and not under
        // kft.
        Assert.Contains(who, await a.Get("/fenvanex/LPTG.aspx?action=gft"));
        Assert.DoesNotContain(who, await a.Get("/fenvanex/LPTG.aspx?action=kft"));
        var view = new HtmlParser().ParseDocument(await a.Get("/fenvanex/LPTG_View.aspx?TGID=" + tgid));
        Assert.Equal("三房两厅", view.QuerySelector("input[name=tbhuxing]").GetAttribute("value"));
        // Leading line breaks are trimmed before comparing. The line break inside the message must
        // come back intact.
        Assert.Equal("周末看房\n谢谢", view.QuerySelector("textarea[name=tbmsg]").TextContent.TrimStart('\r', '\n'));

        await a.Get("/fenvanex/LPTG.aspx");
        await a.Post(Browser.InputInRow(a.Html, who, "input[value=删除]"));
        Assert.Contains("删除成功", a.Html);
        Assert.DoesNotContain(who, await a.Get("/fenvanex/LPTG.aspx"));
        Assert.DoesNotContain(name, await b.Get("/MyTGLP.aspx"));
        await Delete(a, name);
    }

    [Fact]
    public async Task AdminEditsDevelopmentPicturesAndFloorPlansThenDeletesThem()
    {
        var a = await Accounts.Admin();
        string name = Browser.Unique("管理楼盘");
        string id = await AdminAdds(a, name);

        await a.Get("/fenvanex/LouPan_View.aspx?LPID=" + id);
        // Renames the development, changes its developer and ticks recommend in one save. Later
        // steps use the new name.
        await a.Post("btnAdd", new() { ["tbname"] = name + "改", ["tbkaifashang"] = "新开发商", ["cbisrecom"] = "on" });
        Assert.Contains("更新成功", a.Html);
        name += "改";
        Assert.Contains(name, await a.Get("/fenvanex/LouPans.aspx?action=recom"));
        Assert.Contains("新开发商", await new Browser().Get("/ShowHouse.aspx?HouseID=" + id));

        // The same edit-then-delete steps run over the photo list and then the floor-plan list.
        // Each tuple names the list page, the view page and its id key.
        foreach (var (list, view, key) in new[] { ("LouPanPic", "LouPanPic_View", "PicID"), ("LouPanHuXing", "LouPanHuXing_View", "HXID") })
        {
            string html = await a.Get("/fenvanex/" + list + ".aspx");
            var row = Browser.RowWith(html, name);
            string pid = Regex.Match(row.InnerHtml, key + "=(\\d+)").Groups[1].Value;
            await a.Get("/fenvanex/" + view + ".aspx?" + key + "=" + pid);
            // Replaces the thumbnail path with a fixed marker that the lists and the public page
            // can be searched for.
            await a.Post("btnAdd", new() { ["tbspic"] = "uploads/loupan/x_s.jpg" });
            Assert.Contains("更新成功", a.Html);
            Assert.Contains("uploads/loupan/x_s.jpg", await a.Get("/fenvanex/" + list + ".aspx"));
            await a.Post(Browser.InputInRow(a.Html, name, "input[value=删除]"));
            Assert.Contains("删除成功", a.Html);
            Assert.DoesNotContain(name, await a.Get("/fenvanex/" + list + ".aspx"));
        }
        Assert.DoesNotContain("uploads/loupan/x_s.jpg", await new Browser().Get("/ShowHouse.aspx?HouseID=" + id));
        await Delete(a, name);
        var v = new Browser();
        await v.Get("/ShowHouse.aspx?HouseID=" + id);
        // Once the development is deleted, its page redirects to the development list.
        Assert.EndsWith("/GZHouses.aspx", v.Url.AbsolutePath);
    }

    [Fact]
    public async Task SubmitNeedsLoginNameAndAddress()
    {
        var anon = new Browser();
        await anon.Get("/AddHouse.aspx");
        // An anonymous visitor is sent away with a from= parameter instead of getting the form.
        Assert.Contains("from=", anon.Url.Query);
        Assert.DoesNotContain("AddHouse.aspx", anon.Url.AbsolutePath);

        var b = new Browser();
        await Accounts.RegisterPerson(b);
        await b.Get("/AddHouse.aspx");
        var f = Form("", "无名地产");
        f["tbaddress"] = "";
        await b.Post("btnaddhouse", f);
        // Empty name and address keep the member on the form, with one message for each missing
        // field.
        Assert.EndsWith("/AddHouse.aspx", b.Url.AbsolutePath);
        Assert.Contains("请输入楼盘名称", b.Html);
        Assert.Contains("请输入楼盘地址", b.Html);
    }
}
