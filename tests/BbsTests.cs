/*
 * Drives the forum pages end to end through Browser sessions: an admin session builds a fresh
 * board and sub-board with MakeBoard, member sessions post threads and replies, and anonymous
 * sessions read the public pages to check what shows. Every Post follows a Get of the same page,
 * because Browser.Post rebuilds the form from the last loaded HTML. Settings writes the site-wide
 * forum switches. Tests that turn on audit or close the forum put them back in a finally block,
 * since all tests share one site and run one at a time.
 */
using System.Text.RegularExpressions;

namespace House.Tests;

/// <summary>The forum: boards and sub-boards, threads and replies, editing, moderation and the forum settings.</summary>
public class BbsTests
{
    /// <summary>The admin makes a board and a sub-board of it; returns their ids.</summary>
    private static async Task<(string cid, string sid, string cname, string sname)> MakeBoard(Browser admin)
    {
        // Unique names let the regexes below find exactly the rows this call made, even when the
        // lists hold other boards.
        string cname = Browser.Unique("版"), sname = Browser.Unique("子");
        await admin.Get("/fenvanex/BBS_Class.aspx");
        await admin.Post("Button1", new() { ["tbcname"] = cname, ["tbdes"] = "测试版块" });
        // The lazy [\s\S]*? crosses line breaks and stops at the first sub-board link after the
        // new name, so it takes that row's ClassID. A failed match gives an empty string, which
        // the assert catches.
        string cid = Regex.Match(admin.Html, Regex.Escape(cname) + @"[\s\S]*?BBS_SubClass\.aspx\?ClassID=(\d+)").Groups[1].Value;
        Assert.NotEqual("", cid);
        await admin.Get("/fenvanex/BBS_SubClass.aspx?ClassID=" + cid);
        await admin.Post("Button2", new() { ["tbcname"] = sname, ["tbdes"] = "测试子版块" });
        // The same lazy search finds the first SubClassID after the sub-board's name, on the page
        // that comes back from Button2.
        string sid = Regex.Match(admin.Html, Regex.Escape(sname) + @"[\s\S]*?SubClassID=(\d+)").Groups[1].Value;
        Assert.NotEqual("", sid);
        return (cid, sid, cname, sname);
    }

    /// <summary>Posts a thread from the sub-board's "new post" link; returns the page that comes back.</summary>
    private static async Task<string> PostThread(Browser b, string cid, string sid, string title, string content)
    {
        // The form must be loaded first, because Browser.Post takes the form, the view state and
        // the hidden fields from this page.
        await b.Get($"/bbs/Post.aspx?c={cid}&s={sid}");
        return await b.Post("btnreply", new() { ["TextBox2"] = title, ["FreeTextBox1"] = content });
    }

    /// <summary>
    /// Takes the Tid from a link whose single-quoted href ends right before the title, and yields
    /// an empty string when the title is not linked that way.
    /// </summary>
    private static string ThreadId(string html, string title) =>
        Regex.Match(html, @"ViewThread\.aspx\?Tid=(\d+)'>" + Regex.Escape(title)).Groups[1].Value;

    /// <summary>The name of the first row's check box in a grid.</summary>
    private static string Box(string html, string id) => Regex.Match(html, "name=\"(dg\\$ctl\\d+\\$" + id + ")\"").Groups[1].Value;

    /// <summary>
    /// Posts all forum settings at once. A null value drops the check box from the form, which is
    /// how Browser.Post sends an unchecked box. Points per post is always written as 1, the figure
    /// that the help page row in FrameTests expects.
    /// </summary>
    private static async Task Settings(Browser admin, bool audit, bool login, bool closed)
    {
        await admin.Get("/fenvanex/BBS_Settings.aspx");
        await admin.Post("Button1", new()
        {
            ["cbisaudited"] = audit ? "on" : null, ["cbislogin"] = login ? "on" : null,
            ["cbclosebbs"] = closed ? "on" : null, ["tbscoreofonepost"] = "1",
        });
        Assert.Contains("更新成功", admin.Html);
    }

    [Fact]
    public async Task AdminMakesBoardAndSubBoard()
    {
        var admin = await Accounts.Admin();
        var (cid, sid, cname, sname) = await MakeBoard(admin);

        var v = new Browser();
        string home = await v.Get("/bbs/Default.aspx");
        // The home page links the board in bold and the sub-board plainly, each with a
        // single-quoted href right before the name.
        Assert.Contains("CateList.aspx?Cid=" + cid + "'><b>" + cname, home);
        Assert.Contains("CateList.aspx?Sid=" + sid + "'>" + sname, home);
        string board = await v.Get("/bbs/CateList.aspx?Sid=" + sid);
        Assert.Contains(cname, board);
        Assert.Contains("Post.aspx?c=" + cid + "&s=" + sid, board);
    }

    [Fact]
    public async Task MemberPostsThreadAndReplyThatShowOnBoardThreadAndHome()
    {
        var admin = await Accounts.Admin();
        var (cid, sid, _, _) = await MakeBoard(admin);
        var m = new Browser();
        string acc = await Accounts.RegisterPerson(m);
        string title = Browser.Unique("标题");

        await PostThread(m, cid, sid, title, "<p>正文内容" + title + "</p>");
        // Url is the address after redirects, so its query carries the result flag. The absence of
        // aud=t means the thread was not held for audit.
        Assert.Contains("flag=bbspostsucc", m.Url.Query);
        Assert.DoesNotContain("aud=t", m.Url.Query);
        string board = await m.Get("/bbs/CateList.aspx?Sid=" + sid);
        string tid = ThreadId(board, title);
        Assert.NotEqual("", tid);
        Assert.Contains(acc, board);
        Assert.Contains(title, await m.Get("/bbs/CateList.aspx?Cid=" + cid));
        Assert.Contains(title, await m.Get("/bbs/Default.aspx"));

        string reply = Browser.Unique("回复");
        await m.Get("/bbs/ViewThread.aspx?Tid=" + tid);
        await m.Post("btnreply", new() { ["TextBox1"] = reply });
        Assert.Contains("flag=replysucc", m.Url.Query);
        // With audit off the reply comes back with isa=True. The moderation test sees isa=False
        // with audit on.
        Assert.Contains("isa=True", m.Url.Query);
        string thread = await m.Get("/bbs/ViewThread.aspx?Tid=" + tid);
        Assert.Contains("<p>正文内容" + title + "</p>", thread);
        Assert.Contains(reply, thread);
        Assert.Contains("回复：1", thread);

        Assert.Contains(title, await new Browser().Get("/"));
    }

    [Fact]
    public async Task MemberEditsOwnPostFromMyPosts()
    {
        var admin = await Accounts.Admin();
        var (cid, sid, _, _) = await MakeBoard(admin);
        var m = new Browser();
        await Accounts.RegisterPerson(m);
        string title = Browser.Unique("标题");
        await PostThread(m, cid, sid, title, "旧内容");

        string mine = await m.Get("/MyBBSPost.aspx");
        Assert.Contains(title, mine);
        // The first bbs_view link on the member's list is this post, because a newly registered
        // member has posted only this thread.
        string bid = Regex.Match(mine, @"bbs_view\.aspx\?Bid=(\d+)").Groups[1].Value;
        await m.Get("/bbs/bbs_view.aspx?Bid=" + bid);
        Assert.Contains("旧内容", m.Html);
        await m.Post("btnreply", new() { ["FreeTextBox1"] = "新内容" + title, ["RadioButtonList1"] = "转贴" });
        Assert.Contains("flag=updatepostsucc", m.Url.Query);
        Assert.Contains("新内容" + title, await m.Get("/bbs/ViewThread.aspx?Tid=" + bid));
    }

    [Fact]
    public async Task AdminAuditsPinsAndDeletesThreadsHeldForAudit()
    {
        var admin = await Accounts.Admin();
        var (cid, sid, _, _) = await MakeBoard(admin);
        var m = new Browser();
        await Accounts.RegisterPerson(m);
        string title = Browser.Unique("待审");
        // Audit is on only around the post. The finally block turns it off even if posting fails,
        // so later tests find the forum taking posts without audit.
        await Settings(admin, audit: true, login: true, closed: false);
        try
        {
            await PostThread(m, cid, sid, title, "需要审核的内容");
            Assert.Contains("flag=bbspostsucc&aud=t", m.Url.Query);
        }
        finally { await Settings(admin, audit: false, login: true, closed: false); }
        // A held thread stays off the sub-board list until it is audited.
        Assert.DoesNotContain(title, await m.Get("/bbs/CateList.aspx?Sid=" + sid));

        await admin.Get("/fenvanex/BBS.aspx?action=noaudited");
        string bid = Regex.Match(admin.Html, @"BBS_View\.aspx\?Bid=(\d+)'>" + Regex.Escape(title)).Groups[1].Value;
        Assert.NotEqual("", bid);
        await admin.Get("/fenvanex/BBS.aspx?bid=" + bid);
        // Box picks the CheckBox2 of the first grid row on the page opened for this bid. Ticking
        // it and pressing Button2 audits the thread, which then shows on the board.
        await admin.Post("Button2", new() { [Box(admin.Html, "CheckBox2")] = "on" });
        Assert.Contains(title, await m.Get("/bbs/CateList.aspx?Sid=" + sid));

        await admin.Get("/fenvanex/BBS_View.aspx?Bid=" + bid);
        // One save sets both pin and lock. The category list then shows the pin marker before the
        // thread link, and the thread page refuses replies.
        await admin.Post("btnAdd", new() { ["cbistop"] = "on", ["cbislock"] = "on" });
        Assert.Contains("更新成功", admin.Html);
        Assert.Contains("[置顶] <a href='http://127.0.0.1:8080/bbs/ViewThread.aspx?Tid=" + bid + "'>" + title,
            await m.Get("/bbs/CateList.aspx?Cid=" + cid));
        Assert.Contains("该贴已锁，不能回复", await m.Get("/bbs/ViewThread.aspx?Tid=" + bid));

        await admin.Get("/fenvanex/BBS.aspx?bid=" + bid);
        // Button1 with the first row's CheckBox1 deletes the thread. Opening the thread afterwards
        // redirects to the forum home.
        await admin.Post("Button1", new() { [Box(admin.Html, "CheckBox1")] = "on" });
        Assert.DoesNotContain(title, await m.Get("/bbs/CateList.aspx?Sid=" + sid));
        await m.Get("/bbs/ViewThread.aspx?Tid=" + bid);
        Assert.EndsWith("/bbs/Default.aspx", m.Url.AbsolutePath);
    }

    [Fact]
    public async Task AdminModeratesReplies()
    {
        var admin = await Accounts.Admin();
        var (cid, sid, _, _) = await MakeBoard(admin);
        var m = new Browser();
        await Accounts.RegisterPerson(m);
        string title = Browser.Unique("标题"), reply = Browser.Unique("回复");
        await PostThread(m, cid, sid, title, "内容");
        string tid = ThreadId(await m.Get("/bbs/CateList.aspx?Sid=" + sid), title);
        await Settings(admin, audit: true, login: true, closed: false);
        try
        {
            await m.Get("/bbs/ViewThread.aspx?Tid=" + tid);
            await m.Post("btnreply", new() { ["TextBox1"] = reply });
            // With audit on, the reply comes back with isa=False and is hidden from the thread
            // page.
            Assert.Contains("isa=False", m.Url.Query);
        }
        finally { await Settings(admin, audit: false, login: true, closed: false); }
        Assert.DoesNotContain(reply, await m.Get("/bbs/ViewThread.aspx?Tid=" + tid));

        await admin.Get("/fenvanex/BBS_Reply.aspx?bid=" + tid);
        string rid = Regex.Match(admin.Html, @"BBS_Reply_View\.aspx\?Rid=(\d+)'>" + Regex.Escape(reply)).Groups[1].Value;
        await admin.Get("/fenvanex/BBS_Reply_View.aspx?Rid=" + rid);
        // Changing the text and ticking cbisaudited in one save both edits and approves the reply,
        // so the edited text is what appears.
        await admin.Post("btnAdd", new() { ["tbcontent"] = reply + "已改", ["cbisaudited"] = "on" });
        Assert.Contains(reply + "已改", await m.Get("/bbs/ViewThread.aspx?Tid=" + tid));

        await admin.Get("/fenvanex/BBS_Reply.aspx?bid=" + tid);
        // Deleting from the reply grid removes the reply for readers too.
        await admin.Post("Button1", new() { [Box(admin.Html, "CheckBox1")] = "on" });
        Assert.DoesNotContain(reply, await m.Get("/bbs/ViewThread.aspx?Tid=" + tid));
    }

    [Fact]
    public async Task PostingNeedsLoginWhenTheSettingSaysSo()
    {
        var admin = await Accounts.Admin();
        var (cid, sid, _, _) = await MakeBoard(admin);
        // Leaves login required, the value every finally block restores, so nothing needs undoing.
        await Settings(admin, audit: false, login: true, closed: false);
        var v = new Browser();
        await v.Get($"/bbs/Post.aspx?c={cid}&s={sid}");
        Assert.Contains("本论坛需要登录才能发表", v.Html);
        // A guest gets the form with the submit button disabled and its label asking them to log
        // in first.
        Assert.Matches("name=\"btnreply\" value=\"请先登录\" disabled", v.Html);
    }

    [Fact]
    public async Task ClosedForumSendsReadersToTheNotice()
    {
        var admin = await Accounts.Admin();
        await Settings(admin, audit: false, login: true, closed: true);
        try
        {
            var v = new Browser();
            await v.Get("/bbs/Default.aspx");
            // With the forum closed, its home redirects to a notice page that carries
            // flag=bbsclosed, and the site home shows the closed notice too.
            Assert.Contains("flag=bbsclosed", v.Url.Query);
            Assert.Contains("论坛暂时关闭中", await v.Get("/"));
        }
        finally { await Settings(admin, audit: false, login: true, closed: false); }
    }

    [Fact]
    public async Task ThreadWithoutTitleOrContentIsRefused()
    {
        var admin = await Accounts.Admin();
        var (cid, sid, _, _) = await MakeBoard(admin);
        var m = new Browser();
        await Accounts.RegisterPerson(m);
        string title = Browser.Unique("空");
        await PostThread(m, cid, sid, title, "");
        // An empty content, and likewise an empty title, keeps the post from reaching the success
        // flag.
        Assert.DoesNotContain("bbspostsucc", m.Url.Query);
        await PostThread(m, cid, sid, "", "没有标题" + title);
        Assert.DoesNotContain("bbspostsucc", m.Url.Query);
        // The sub-board is new from MakeBoard, so a count of zero proves neither refused post was
        // stored.
        Assert.Contains("共0条", await m.Get("/bbs/CateList.aspx?Sid=" + sid));
    }
}
