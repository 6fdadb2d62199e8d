/*
 * Exercises the member pages end to end through Browser sessions: person and agent registration,
 * the AJAX user-name check, login and logout, password recovery and change, contact edits, the
 * admin's audit and delete, and refused registrations. Most tests register a fresh account with
 * Accounts.RegisterPerson and then open separate Browser instances, so each login starts without
 * the registering session's cookies. Results are read from the flag parameter of the redirect URL,
 * the UserLogin cookie, page text, and the .eml files the site writes to Browser.MailDir. Because
 * the site and the mail folder keep state across tests, each test works on its own newly
 * registered account.
 */
using System.Text.RegularExpressions;

namespace House.Tests;

public class MembersTests
{
    /// <summary>
    /// Returns "" when the cookie is absent, so the tests can assert a logged-out state with a
    /// plain equality against "".
    /// </summary>
    private static string Cookie(Browser b, string name) => b.Cookies.GetCookies(new Uri(Browser.Site))[name]?.Value ?? "";

    /// <summary>The text of the mails in the pickup folder sent to the address (quoted-printable soft breaks joined).</summary>
    private static List<string> MailsTo(string address)
    {
        // Fails with a readable message instead of letting Directory.GetFiles throw on an empty
        // path.
        Assert.False(string.IsNullOrEmpty(Browser.MailDir), "MAIL_DIR is not set");
        // Mails from every test pile up in one folder, so the To header filter keeps only this
        // account's. Removing "=\r\n" and "=\n" rejoins wrapped lines: "pw12=\r\n3456" becomes
        // "pw123456", so that Contains checks on the body work.
        return Directory.GetFiles(Browser.MailDir, "*.eml")
            .Select(f => File.ReadAllText(f).Replace("=\r\n", "").Replace("=\n", ""))
            .Where(t => Regex.IsMatch(t, "^To: .*" + Regex.Escape(address), RegexOptions.Multiline))
            .ToList();
    }

    /// <summary>
    /// Loads the login page before posting, as every Post here follows a Get of the page whose form
    /// it submits; the .x and .y fields are the click coordinates an image submit button sends,
    /// which makes the post count as a click on btnlogin.
    /// </summary>
    private static async Task<string> Login(Browser b, string acc, string pwd)
    {
        await b.Get("/UserLogin.aspx");
        return await b.Post(null, new() { ["tbacc"] = acc, ["tbpwd"] = pwd, ["btnlogin.x"] = "5", ["btnlogin.y"] = "5" });
    }

    /// <summary>
    /// Uses a fresh Browser so the check runs without a logged-in session. The script is expected
    /// to contain "var Reg_Per = {ValidateUserName: function() { return AjaxProCall('...'", and
    /// group 1 is the proxy URL. That URL is posted with a plain HttpClient, m=ValidateUserName in
    /// the query and the name as form field a0, and the raw JSON reply is returned unparsed.
    /// </summary>
    private static async Task<string> NameCheck(string page, string type, string name)
    {
        var b = new Browser();
        string html = await b.Get(page);
        string url = Regex.Match(html, "var " + type + " = \\{ValidateUserName: function\\(\\) \\{ return AjaxProCall\\('([^']+)'").Groups[1].Value;
        Assert.NotEqual("", url);
        using var http = new HttpClient { BaseAddress = new Uri(Browser.Site) };
        var r = await http.PostAsync(url + "?m=ValidateUserName", new FormUrlEncodedContent(new Dictionary<string, string> { ["a0"] = name }));
        return await r.Content.ReadAsStringAsync();
    }

    [Fact]
    public async Task RegisterPersonLogsInAndMailsWelcome()
    {
        var b = new Browser();
        string acc = await Accounts.RegisterPerson(b);
        // RegisterPerson leaves this Browser on the page the form redirected to, so both the
        // success flag and the login cookie come from the same session.
        Assert.Contains("flag=regsucc", b.Url.ToString());
        Assert.Equal(acc, Cookie(b, "UserLogin"));
        string html = await b.Get("/UserCenter.aspx");
        Assert.Contains("张三", html);
        Assert.Contains("条求购信息", html);
        // Single rather than Contains: exactly one mail, the welcome mail, must reach the new
        // address.
        Assert.Single(MailsTo(acc + "@example.com"));
    }

    [Fact]
    public async Task RegisterAgentCreatesAgentAndShop()
    {
        var b = new Browser();
        string acc = await Accounts.RegisterAgent(b, Accounts.Photo());
        Assert.Contains("flag=regsucc", b.Url.ToString());
        Assert.Equal(acc, Cookie(b, "UserLogin"));
        string html = await b.Get("/UserCenter.aspx");
        Assert.Contains("李四", html);
        Assert.Contains("我的店铺地址为", html);
        string thumb = Regex.Match(html, @"AgentPics/[^ >""']+_s\.jpg").Value;   // the photo's thumbnail in the left menu
        await b.Get("/" + thumb.Replace("_s.jpg", ".jpg"));                        // and the big photo the shop names
        Assert.Equal(System.Net.HttpStatusCode.OK, b.Status);
        Assert.Single(MailsTo(acc + "@example.com"));
    }

    [Fact]
    public async Task NameCheckAnswersOneForTakenNameAndZeroForFreeName()
    {
        string acc = await Accounts.RegisterPerson(new Browser());
        // The same account is reported taken on both the person and the agent registration pages,
        // so the two pages check one pool of names; Browser.Unique is relied on to give a name no
        // account holds.
        Assert.Equal("{\"value\":1}", await NameCheck("/Reg-Per.aspx", "Reg_Per", acc));
        Assert.Equal("{\"value\":0}", await NameCheck("/Reg-Per.aspx", "Reg_Per", Browser.Unique("free")));
        Assert.Equal("{\"value\":1}", await NameCheck("/Reg-Age.aspx", "Reg_Age", acc));
        Assert.Equal("{\"value\":0}", await NameCheck("/Reg-Age.aspx", "Reg_Age", Browser.Unique("free")));
        // Checks that the page wires the check to the account input, not only that the proxy
        // answers.
        Assert.Contains("CheckUser(this.value)", await new Browser().Get("/Reg-Per.aspx"));
    }

    [Fact]
    public async Task LoginAndLogout()
    {
        string acc = await Accounts.RegisterPerson(new Browser());
        var b = new Browser();
        await Login(b, acc, "pw123456");
        Assert.Contains("flag=ls", b.Url.ToString());
        Assert.Equal(acc, Cookie(b, "UserLogin"));
        // The registration itself counts as the first login, so the first explicit login shows a
        // count of 2.
        Assert.Contains("登录次数：2次", await b.Get("/UserCenter.aspx"));

        await b.Get("/logout.aspx");
        // Logging out must clear the cookie, and the member centre must then redirect to the login
        // page.
        Assert.Equal("", Cookie(b, "UserLogin"));
        await b.Get("/UserCenter.aspx");
        Assert.Contains("userlogin.aspx", b.Url.ToString().ToLowerInvariant());
    }

    [Fact]
    public async Task WrongPasswordIsRefused()
    {
        string acc = await Accounts.RegisterPerson(new Browser());
        var b = new Browser();
        // The password has eight characters, like the real one, so that only its mismatch causes
        // the refusal.
        await Login(b, acc, "wrongpw1");
        Assert.Contains("flag=lerror", b.Url.ToString());
        Assert.Contains("<a href=\"/UserLogin.aspx\">返回上一页</a>", b.Html);   // back to the form the login came from
        Assert.Equal("", Cookie(b, "UserLogin"));
    }

    [Fact]
    public async Task PasswordIsMailedForKnownEmail()
    {
        string acc = await Accounts.RegisterPerson(new Browser());
        var b = new Browser();
        await b.Get("/GetUserPwd.aspx");
        await b.Post("btnok", new() { ["tbacc"] = acc + "@example.com" });
        Assert.Contains("flag=gps", b.Url.ToString());
        // pw123456 is the password Accounts.RegisterPerson sets, as the logins in these tests
        // show; the recovery mail must carry both the account and that password.
        Assert.Contains(MailsTo(acc + "@example.com"), m => m.Contains(acc) && m.Contains("pw123456"));
    }

    [Fact]
    public async Task PasswordRecoveryForUnknownEmailFails()
    {
        var b = new Browser();
        await b.Get("/GetUserPwd.aspx");
        string html = await b.Post("btnok", new() { ["tbacc"] = Browser.Unique("nobody") + "@example.com" });
        Assert.Contains("发送失败", html);
    }

    [Fact]
    public async Task PasswordChangedAndNewOneAccepted()
    {
        var b = new Browser();
        string acc = await Accounts.RegisterPerson(b);
        await b.Get("/UpdateMyPassword.aspx");
        string html = await b.Post("btnOK", new() { ["tboldpwd"] = "pw123456", ["tbnewpwd1"] = "newpw789", ["tbnewpwd2"] = "newpw789" });
        Assert.Contains("更新成功", html);

        // Fresh browsers for each login, so that neither the new nor the old password check is
        // helped by a session left over from registration.
        var c = new Browser();
        await Login(c, acc, "newpw789");
        Assert.Contains("flag=ls", c.Url.ToString());
        var d = new Browser();
        await Login(d, acc, "pw123456");
        Assert.Contains("flag=lerror", d.Url.ToString());
    }

    [Fact]
    public async Task PasswordChangeWithWrongOldPasswordFails()
    {
        var b = new Browser();
        string acc = await Accounts.RegisterPerson(b);
        await b.Get("/UpdateMyPassword.aspx");
        string html = await b.Post("btnOK", new() { ["tboldpwd"] = "wrongpw1", ["tbnewpwd1"] = "newpw789", ["tbnewpwd2"] = "newpw789" });
        // The new password is only accepted after the old one is given; the old password still has
        // to work afterwards.
        Assert.Contains("密码输入错误", html);
        var c = new Browser();
        await Login(c, acc, "pw123456");
        Assert.Contains("flag=ls", c.Url.ToString());
    }

    [Fact]
    public async Task ContactDetailsEdited()
    {
        var b = new Browser();
        string acc = await Accounts.RegisterPerson(b);
        await b.Get("/MyCenter_EditorUserInfo.aspx");
        // The edit form asks for the current password too; the reloaded form must show the new
        // values and the unchanged account.
        string html = await b.Post("btnOK", new() { ["tbrealname"] = "王小明", ["tbmobile"] = "13612345678", ["tboldpwd"] = "pw123456" });
        Assert.Contains("更新成功", html);
        html = await b.Get("/MyCenter_EditorUserInfo.aspx");
        Assert.Contains("value=\"王小明\"", html);
        Assert.Contains("value=\"13612345678\"", html);
        Assert.Contains("value=\"" + acc + "\"", html);
    }

    [Fact]
    public async Task AdminAuditsAndDeletesMember()
    {
        string acc = await Accounts.RegisterPerson(new Browser());
        var a = await Accounts.Admin();

        // take the audit away in the member's view, then audit in the list
        string list = await a.Get("/fenvanex/SiteUsers.aspx?kw=" + acc);
        // Searching by the account narrows the list; the member's numeric id is read from the link
        // whose text is the account.
        string id = Regex.Match(list, "User_View.aspx\\?UserID=(\\d+)\">" + acc + "<").Groups[1].Value;
        Assert.NotEqual("", id);
        await a.Get("/fenvanex/User_View.aspx?UserID=" + id);
        // The null entry sends the box unticked, which puts the member back among the unaudited
        // ones.
        await a.Post("btnAdd", new() { ["cbisrecom"] = null });
        Assert.Contains(">" + acc + "<", await a.Get("/fenvanex/SiteUsers.aspx?action=noaudited"));

        list = await a.Get("/fenvanex/SiteUsers.aspx?kw=" + acc);
        // The test relies on the kw search leaving this member's row as the first CheckBox2 match;
        // Button2 applies the audit to the ticked rows.
        await a.Post("Button2", new() { [Regex.Match(list, "name=\"([^\"]*CheckBox2)\"").Groups[1].Value] = "on" });
        Assert.DoesNotContain(">" + acc + "<", await a.Get("/fenvanex/SiteUsers.aspx?action=noaudited"));

        list = await a.Get("/fenvanex/SiteUsers.aspx?kw=" + acc);
        // Same selection with CheckBox1 and Button1, which deletes the member from the list.
        await a.Post("Button1", new() { [Regex.Match(list, "name=\"([^\"]*CheckBox1)\"").Groups[1].Value] = "on" });
        Assert.DoesNotContain(">" + acc + "<", await a.Get("/fenvanex/SiteUsers.aspx?kw=" + acc));
    }

    /// <summary>
    /// Each case starts from a complete, valid form and replaces one field: an empty account, or a
    /// second password differing from the first.
    /// </summary>
    [Theory]
    [InlineData("tbacc", "", "请输入用户名")]
    [InlineData("tbpwd2", "other999", "两次输入的密码不一致")]
    public async Task RegisterRefusesEmptyOrMismatchedField(string field, string value, string message)
    {
        var b = new Browser();
        string acc = Browser.Unique("u");
        await b.Get("/Reg-Per.aspx");
        var fields = new Dictionary<string, string>
        {
            ["tbacc"] = acc, ["tbpwd1"] = "pw123456", ["tbpwd2"] = "pw123456", ["tbrealname"] = "张三", ["tbmail"] = acc + "@example.com",
        };
        fields[field] = value;
        string html = await b.Post("btnok", fields);
        Assert.Contains(message, html);
        // A refused form stays on the registration page and sets no login cookie.
        Assert.Contains("/Reg-Per.aspx", b.Url.ToString());
        Assert.Equal("", Cookie(b, "UserLogin"));
    }

    [Fact]
    public async Task RegisterRefusesTakenName()
    {
        string acc = await Accounts.RegisterPerson(new Browser());
        var b = new Browser();
        await b.Get("/Reg-Per.aspx");
        // The account name is already registered, so the site redirects with flag=regfail.
        await b.Post("btnok", new() { ["tbacc"] = acc, ["tbpwd1"] = "other999", ["tbpwd2"] = "other999", ["tbrealname"] = "冒名" });
        Assert.Contains("flag=regfail", b.Url.ToString());
    }
}
