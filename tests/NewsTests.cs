/*
 * Tests the news and question section as three kinds of visitors: the admin, who manages classes,
 * articles, announcements and answers; a registered member, who asks; and an anonymous visitor,
 * who answers. The helpers chain in a fixed order: AddClasses creates a class and sub-class, Ask
 * posts a question into them and returns its id, and Answer replies to that id. Ids are never
 * known in advance; each is scraped from the HTML of the page that lists the new item, and Match
 * fails the test with the pattern when nothing is found. Class, question and answer texts come
 * from Browser.Unique, so one test's items cannot satisfy another's assertions.
 */
using System.Text.RegularExpressions;

namespace House.Tests;

/// <summary>News and Q&A: classes, articles, questions and answers, announcements, comments.</summary>
public class NewsTests
{
    // a 1x1 PNG
    private static readonly byte[] Png = Convert.FromBase64String(
        "iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAYAAAAfFcSJAAAADUlEQVR42mP8z8DwHwAFBQIAX8jx0gAAAABJRU5ErkJggg==");

    private static string Match(string html, string pattern)
    {
        // Returns capture group 1, so each pattern passed in must put the wanted value in its
        // first group.
        var m = Regex.Match(html, pattern);
        Assert.True(m.Success, "not found: " + pattern);
        return m.Groups[1].Value;
    }

    /// <summary>The admin adds a class and a sub-class of it; returns their ids.</summary>
    private static async Task<(string cid, string sid)> AddClasses(Browser admin, string name)
    {
        // The class id is taken from the table cell just before the cell holding the name; the
        // sub-class is then added under that id with the name plus "子", and its id is found the
        // same way.
        await admin.Get("/fenvanex/NewsClass.aspx");
        string html = await admin.Post("Button1", new() { ["TextBox1"] = name, ["TextBox2"] = "说明" });
        string cid = Match(html, @"(\d+)</td>\s*<td>" + name + "</td>");
        await admin.Get("/fenvanex/News_SubClass.aspx?ClassID=" + cid);
        html = await admin.Post("Button1", new() { ["TextBox1"] = name + "子", ["TextBox2"] = "" });
        string sid = Match(html, @"(\d+)</td>\s*<td>" + name + "子</td>");
        return (cid, sid);
    }

    /// <summary>A member asks a question in the class; returns the question's id.</summary>
    private static async Task<string> Ask(Browser member, string cid, string sid, string title)
    {
        // Posting ddlclass with eventTarget raises the drop-down's postback, which fills the
        // sub-class list; only then can ddlsubclass be posted with the chosen id.
        await member.Get("/AddAsk.aspx");
        await member.Post(null, new() { ["ddlclass"] = cid }, eventTarget: "ddlclass");
        // The content contains a newline so that the rendering of line breaks can be checked
        // later.
        string html = await member.Post("btnok", new() { ["tbtitle"] = title, ["ddlsubclass"] = sid, ["tbcontent"] = "请问\n" + title });
        // A successful question redirects to the member's question list, where the new question's
        // id is read from its link.
        Assert.Contains("MyAsk.aspx", member.Url.AbsolutePath);
        return Match(html, @"ShowAsk.aspx\?AskID=(\d+)'>" + title);
    }

    /// <summary>
    /// With a name and password the answer goes with the inline login fields; without them it is
    /// posted anonymously. The .x and .y pair stands for a click on the image button.
    /// </summary>
    private static async Task<string> Answer(Browser b, string askid, string content, string name = null, string pwd = null)
    {
        await b.Get("/ShowAsk.aspx?AskID=" + askid);
        var f = new Dictionary<string, string> { ["tbReplyContent"] = content, ["ImageButton1.x"] = "3", ["ImageButton1.y"] = "3" };
        if (name != null) { f["tbreplyname"] = name; f["tbreplypwd"] = pwd; }
        return await b.Post(null, f);
    }

    [Fact]
    public async Task AdminAddsArticleWithPictureAndItShowsInAskListByClassAndKeyword()
    {
        var admin = await Accounts.Admin();
        string name = Browser.Unique("类");
        var (cid, sid) = await AddClasses(admin, name);

        await admin.Get("/fenvanex/AddNews.aspx");
        await admin.Post(null, new() { ["ddlclass"] = cid }, eventTarget: "ddlclass");
        string title = Browser.Unique("文章");
        var files = new Dictionary<string, (string, byte[])>();
        // All six upload fields get the same image, named p1.png to p6.png.
        for (int i = 1; i <= 6; i++) files["File" + i] = ("p" + i + ".png", Png);
        string html = await admin.Post("btnOK", new() { ["tbtitle"] = title, ["ddlsubclass"] = sid, ["FreeTextBox1"] = "正文" + title }, files);
        Assert.Contains("添加成功", html);

        html = await admin.Get("/AskList.aspx?Cid=" + cid);
        string id = Match(html, @"ShowAsk.aspx\?AskID=(\d+)'>" + title);
        // The listing by class also shows the sub-class name.
        Assert.Contains(name + "子", html);
        // The same article must turn up by sub-class and by keyword search as well.
        Assert.Contains(title, await admin.Get("/AskList.aspx?Sid=" + sid));
        Assert.Contains(title, await admin.Get("/AskList.aspx?kw=" + Uri.EscapeDataString(title)));

        html = await admin.Get("/ShowAsk.aspx?AskID=" + id);
        Assert.Contains("正文" + title, html);
        // The page links a thumbnail ending in _s.jpg under uploads/news although PNGs were
        // uploaded; fetching it with status 200 shows the file exists.
        string pic = Match(html, @"<img src=(uploads/news/[^ >]+_s\.jpg)");
        await admin.Get("/" + pic);
        Assert.Equal(System.Net.HttpStatusCode.OK, admin.Status);
    }

    [Fact]
    public async Task UnauditedArticleIsHiddenUntilTheAdminAuditsIt()
    {
        var admin = await Accounts.Admin();
        string name = Browser.Unique("类");
        var (cid, sid) = await AddClasses(admin, name);
        var member = new Browser();
        await Accounts.RegisterPerson(member);
        string title = Browser.Unique("问");
        string id = await Ask(member, cid, sid, title);

        // The asker's user id is read from the admin's view of the question so that points can be
        // compared before and after.
        string uid = Match(await admin.Get("/fenvanex/News_View.aspx?NewsID=" + id), @"User_View\.aspx\?UserID=(\d+)");
        string score = await ShopsTests.Score(admin, uid);
        await admin.Get("/fenvanex/News_View.aspx?NewsID=" + id);
        // Saving with the audit box unticked withdraws the audit; the question then disappears
        // from the public list and its page.
        await admin.Post("btnAdd", new() { ["cbisaudited"] = null });
        Assert.Equal(score, await ShopsTests.Score(admin, uid));   // saved without 推荐: no points for a recommended article
        Assert.DoesNotContain(title, await admin.Get("/AskList.aspx?Cid=" + cid));
        Assert.DoesNotContain(title, await admin.Get("/ShowAsk.aspx?AskID=" + id));

        string html = await admin.Get("/fenvanex/News.aspx?action=noaudited");
        // Picks the CheckBox2 in the unaudited list whose row's next cell holds this question's
        // id; Button2 then audits the ticked rows.
        string box = Match(html, @"name=""(dg\$ctl\d+\$CheckBox2)""[^>]*/>\s*</td><td>" + id + "</td>");
        await admin.Post("Button2", new() { [box] = "on" });
        Assert.Contains(title, await admin.Get("/AskList.aspx?Cid=" + cid));
    }

    [Fact]
    public async Task MemberAsksAnonymousAnswerMailsAskerAndMemberMarksItSolved()
    {
        var admin = await Accounts.Admin();
        var (cid, sid) = await AddClasses(admin, Browser.Unique("类"));
        var member = new Browser();
        string acc = await Accounts.RegisterPerson(member);
        string title = Browser.Unique("问");
        string id = await Ask(member, cid, sid, title);

        var visitor = new Browser();
        string answer = Browser.Unique("答");
        // The visitor is not logged in, so the answer is anonymous; flag=aarsu in the redirect
        // marks success.
        await Answer(visitor, id, "好问题\n" + answer);
        Assert.Contains("flag=aarsu", visitor.Url.Query);
        string html = await visitor.Get("/ShowAsk.aspx?AskID=" + id);
        Assert.Contains("请问<br>" + title, html);   // line breaks of the question and the answer stay line breaks
        Assert.Contains("好问题<br>" + answer, html);
        Assert.Contains(".*", html); // the anonymous answerer is shown by the masked IP
        // Any mail file addressed to the asker counts, as the answer notifies the person who
        // asked.
        Assert.Contains(Directory.GetFiles(Browser.MailDir, "*.eml"),
            f => { string m = File.ReadAllText(f); return m.Contains("To: " + acc + "@example.com"); });

        html = await member.Get("/MyAsk.aspx");
        // Finds the radio input in the row linking to this question; posting its value with
        // Button1 marks the question solved, after which it appears in the ask centre.
        string radio = Match(html, @"name=""([^""]+)"" value=""RadioButton1""[^>]*/>\s*</td><td>\s*<a href='ShowAsk.aspx\?AskID=" + id + "'");
        html = await member.Post("Button1", new() { [radio] = "RadioButton1" });
        Assert.Contains("标志成功", html);
        Assert.Contains(title, await member.Get("/AskCenter.aspx"));

        html = await member.Get("/MyAsk.aspx");
        // The delete button sits two cells before the question link, with another input between
        // them; the pattern follows that row layout.
        string del = Match(html, @"name=""(dgUsers\$ctl\d+\$ctl\d+)"" value=""删除""[^>]*/>\s*</td><td>\s*<input[^>]*/>\s*</td><td>\s*<a href='ShowAsk.aspx\?AskID=" + id + "'");
        html = await member.Post(del);
        Assert.Contains("删除成功", html);
        // The response to the delete already shows the list without the question.
        Assert.DoesNotContain(title, html);
    }

    [Fact]
    public async Task AnswerByInlineLoginNeedsTheRightPassword()
    {
        var admin = await Accounts.Admin();
        var (cid, sid) = await AddClasses(admin, Browser.Unique("类"));
        var member = new Browser();
        string acc = await Accounts.RegisterPerson(member);
        string id = await Ask(member, cid, sid, Browser.Unique("问"));

        var visitor = new Browser();
        string wrong = Browser.Unique("答");
        // A wrong password sends the visitor to flag=lerror and the answer is not stored; the
        // later assertion checks it never appears.
        await Answer(visitor, id, wrong, acc, "badpassword");
        Assert.Contains("flag=lerror", visitor.Url.Query);
        string right = Browser.Unique("答");
        await Answer(visitor, id, right, acc, "pw123456");
        Assert.Contains("flag=aarsu", visitor.Url.Query);
        string html = await visitor.Get("/ShowAsk.aspx?AskID=" + id);
        Assert.DoesNotContain(wrong, html);
        Assert.Contains(right, html);
        // With the right password the answer is credited to the member's account.
        Assert.Contains("回答者：" + acc, html);
    }

    [Fact]
    public async Task AskingNeedsLoginAndTitle()
    {
        var visitor = new Browser();
        await visitor.Get("/AddAsk.aspx");
        // Without a login the question form redirects to the login page.
        Assert.Contains("userlogin.aspx", visitor.Url.AbsolutePath, StringComparison.OrdinalIgnoreCase);

        var admin = await Accounts.Admin();
        var (cid, sid) = await AddClasses(admin, Browser.Unique("类"));
        var member = new Browser();
        await Accounts.RegisterPerson(member);
        await member.Get("/AddAsk.aspx");
        await member.Post(null, new() { ["ddlclass"] = cid }, eventTarget: "ddlclass");
        // With an empty title the post stays on AddAsk, and the new member's question list has no
        // question links at all.
        await member.Post("btnok", new() { ["tbtitle"] = "", ["ddlsubclass"] = sid, ["tbcontent"] = "无标题" });
        Assert.Contains("AddAsk.aspx", member.Url.AbsolutePath);
        Assert.DoesNotContain("ShowAsk.aspx?AskID=", await member.Get("/MyAsk.aspx"));
    }

    [Fact]
    public async Task ClassWithSubClassesCannotBeDeleted()
    {
        var admin = await Accounts.Admin();
        string name = Browser.Unique("类");
        var (cid, sid) = await AddClasses(admin, name);
        string html = await admin.Get("/fenvanex/NewsClass.aspx");
        // Selects the delete button in the row whose id cell is the new class; the sub-class added
        // with it makes the site refuse, and the class stays listed.
        string del = Match(html, @"name=""(dg\$ctl\d+\$ctl\d+)"" value=""删除""[^>]*/>\s*</td><td>" + cid + "</td>");
        html = await admin.Post(del);
        Assert.Contains("此分类下有子分类", html);
        Assert.Contains(name, html);
    }

    [Fact]
    public async Task AdminAddsEditsAndDeletesAnAnnouncement()
    {
        var admin = await Accounts.Admin();
        string title = Browser.Unique("公告");
        await admin.Get("/fenvanex/siteAffiches.aspx");
        string html = await admin.Post("btnok", new() { ["tbtitle"] = title, ["tbcontent"] = "内容" + title });
        Assert.Contains("添加成功", html);
        // The new announcement's id comes from its public link in the admin list.
        string id = Match(html, @"ShowAffiche.aspx\?id=(\d+)' target=""_blank"">" + title);

        // A fresh Browser checks what a visitor sees, without the admin session.
        html = await new Browser().Get("/ShowAffiche.aspx?id=" + id);
        Assert.Contains(title, html);
        Assert.Contains("内容" + title, html);

        // Opening the admin page with an id loads the announcement for editing; only the content
        // is posted, and the public page must show the new content.
        await admin.Get("/fenvanex/siteAffiches.aspx?id=" + id);
        Assert.Contains("更新成功", await admin.Post("btnok", new() { ["tbcontent"] = "新内容" + title }));
        Assert.Contains("新内容" + title, await new Browser().Get("/ShowAffiche.aspx?id=" + id));

        html = await admin.Get("/fenvanex/siteAffiches.aspx");
        // The delete button is matched in the row linking to this announcement.
        string del = Match(html, @"name=""(dglist\$ctl\d+\$ctl\d+)"" value=""删除""[^>]*/>\s*</td><td>\s*<a href='../ShowAffiche.aspx\?id=" + id + "'");
        html = await admin.Post(del);
        Assert.Contains("删除成功", html);
        Assert.DoesNotContain(title, html);
    }

    [Fact]
    public async Task AdminListsAndDeletesAnswers()
    {
        var admin = await Accounts.Admin();
        var (cid, sid) = await AddClasses(admin, Browser.Unique("类"));
        var member = new Browser();
        await Accounts.RegisterPerson(member);
        string id = await Ask(member, cid, sid, Browser.Unique("问"));
        string answer = Browser.Unique("答");
        await Answer(new Browser(), id, answer);

        string html = await admin.Get("/fenvanex/NewsComm.aspx");
        // The answer list rows put the delete button, another input, then the answer text; the
        // pattern ties the button to this answer.
        string del = Match(html, @"name=""(dg\$ctl\d+\$ctl\d+)"" value=""删除""[^>]*/>\s*</td><td>\s*<input[^>]*/>\s*</td><td>" + answer);
        html = await admin.Post(del);
        Assert.Contains("删除成功", html);
        Assert.DoesNotContain(answer, await admin.Get("/ShowAsk.aspx?AskID=" + id));
    }
}
