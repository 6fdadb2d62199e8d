/*
 * Follows orders through a member's Browser and an admin Browser: points and package orders, the
 * Alipay request form, the payment notification, and paid advertising. BuyPoints places a points
 * order and returns its number from the confirmation page. Later steps find the order's row by
 * that number in member and admin lists. An order stays unpaid until the admin marks it paid, and
 * a notification that the site does not verify with Alipay leaves it unchanged. A bought ad shows
 * on the home page only after the admin marks it paid, and its click link is counted and forwarded
 * to the ad's stored address.
 */
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using AngleSharp.Html.Parser;

namespace House.Tests;

/// <summary>Orders and advertising: points orders, Alipay request and notification, paid ads.</summary>
public class OrdersTests
{
    /// <summary>Buys points at /users_order.aspx; returns the order number the confirmation page shows.</summary>
    private static async Task<string> BuyPoints(Browser b, string points)
    {
        await b.Get("/users_order.aspx");
        await b.Post("btnbuyscore", new() { ["tbscore"] = points });
        Assert.Contains("Users_Order_Status.aspx", b.Url.ToString());
        // The number is the first run of digits inside a red font tag. If nothing matches, the
        // result is an empty string, which the first test asserts against.
        return Regex.Match(b.Html, @"<font color=red>(\d+)</font>").Groups[1].Value;
    }

    /// <summary>
    /// Reads a hidden input written as name='x' value=... with an unquoted value running up to the
    /// closing &gt;. For example, name='total_fee' value=1000&gt; gives "1000", and markup in any
    /// other form gives an empty string.
    /// </summary>
    private static string Hidden(string html, string name) =>
        Regex.Match(html, "name='" + name + "' value=([^>]*)>").Groups[1].Value;

    [Fact]
    public async Task MemberBuysPointsAndPackageOrdersListedUnpaidAndAlipayFormSigned()
    {
        var b = new Browser();
        string acc = await Accounts.RegisterPerson(b);
        string points = await BuyPoints(b, "100");
        Assert.NotEqual("", points);
        // Button1 on the status page produces the Alipay request form, whose hidden fields are
        // read below.
        await b.Post("Button1");
        Assert.Equal(points, Hidden(b.Html, "out_trade_no"));
        Assert.Equal("1000", Hidden(b.Html, "total_fee"));   // 100 points at ScoresofOneYuan 10
        // The sign field carries the signed query, so it must hold this order's out_trade_no and
        // sign= followed by 32 lowercase hex digits, the length of an MD5 hex digest.
        Assert.Contains("out_trade_no=" + points, Hidden(b.Html, "sign"));
        Assert.Matches("sign=[0-9a-f]{32}", Hidden(b.Html, "sign"));

        await Task.Delay(1100);   // the order number is the user id and the second
        await b.Get("/users_order.aspx");
        // Option 2 of RadioButtonList1 orders a package. The resulting status page has f=3 in its
        // address and shows the package's own order number and price.
        await b.Post("btnbaoyue", new() { ["RadioButtonList1"] = "2" });
        Assert.Contains("f=3", b.Url.ToString());
        string package = Regex.Match(b.Html, @"<font color=red>(\d+)</font>").Groups[1].Value;
        Assert.Contains("80 元", b.Html);   // the seeded three-month price

        string mine = await b.Get("/MyOrders.aspx?action=nopay");
        // Both new orders appear as unpaid under action=nopay, and the points order must be absent
        // from action=pay. The admin's search by account must show the same unpaid state.
        Assert.Contains("未支付", Browser.RowWith(mine, points).OuterHtml);
        Assert.Contains("套餐 B", Browser.RowWith(mine, package).OuterHtml);
        Assert.DoesNotContain(points, await b.Get("/MyOrders.aspx?action=pay"));

        var a = await Accounts.Admin();
        await a.Get("/fenvanex/UserOrders.aspx");
        await a.Post("btnsearchuser", new() { ["tbacc"] = acc });
        Assert.Contains("未支付", Browser.RowWith(a.Html, points).OuterHtml);
        Assert.Contains("未支付", Browser.RowWith(a.Html, package).OuterHtml);
    }

    [Fact]
    public async Task UnverifiedNotificationLeavesOrderUnpaidAndAdminMarksItPaid()
    {
        var b = new Browser();
        await Accounts.RegisterPerson(b);
        string num = await BuyPoints(b, "30");
        // even signed with the site's key, the notification is not verified with Alipay from here
        var form = new SortedDictionary<string, string>(StringComparer.Ordinal)
        { ["notify_id"] = "1", ["out_trade_no"] = num, ["trade_status"] = "TRADE_FINISHED" };
        // The signed string joins the fields in Ordinal key order as key=value pairs with & and
        // then appends the key. This gives notify_id=1&out_trade_no=N&trade_status=TRADE_FINISHED
        // followed by the key.
        string pre = string.Join("&", form.Select(p => p.Key + "=" + p.Value)) + "testkey";
        // The digest is MD5 over the gb2312 bytes, written as lowercase hex. sign and sign_type
        // are added after hashing, so neither is part of the signed string.
        form["sign"] = Convert.ToHexString(MD5.HashData(Encoding.GetEncoding("gb2312").GetBytes(pre))).ToLowerInvariant();
        form["sign_type"] = "MD5";
        var resp = await new HttpClient().PostAsync(Browser.Site + "/Alipay_Notify.aspx", new FormUrlEncodedContent(form));
        // The handler answers success, yet the member's list still shows the order unpaid.
        Assert.Equal("success", (await resp.Content.ReadAsStringAsync()).Trim());
        Assert.Contains("未支付", Browser.RowWith(await b.Get("/MyOrders.aspx"), num).OuterHtml);

        var a = await Accounts.Admin();
        await a.Get("/fenvanex/Order_View.aspx?ON=" + num);
        Assert.Contains("value=\"" + num + "\"", a.Html);
        // Checking cbisrecom on the admin's order view and saving marks the order paid, and the
        // member's action=pay list then shows it.
        await a.Post("btnAdd", new() { ["cbisrecom"] = "on" });
        Assert.Contains("更新成功", a.Html);
        Assert.Contains("已支付", Browser.RowWith(await b.Get("/MyOrders.aspx?action=pay"), num).OuterHtml);
    }

    [Fact]
    public async Task AdBoughtShowsOnHomeOncePaidAndClickIsCountedAndForwarded()
    {
        var b = new Browser();
        string acc = await Accounts.RegisterPerson(b);
        string num = await BuyPoints(b, "10");
        // the admin credits the member's points (the price of the position is 50)
        var a = await Accounts.Admin();
        await a.Get("/fenvanex/Order_View.aspx?ON=" + num);
        // The member's UserID comes from the User_View link on the admin's order view. Posting 500
        // to tbagentscore on that user's page credits points beyond the position's price.
        string uid = Regex.Match(a.Html, @"User_View.aspx\?UserID=(\d+)").Groups[1].Value;
        await a.Get("/fenvanex/User_View.aspx?UserID=" + uid);
        await a.Post("btnAdd", new() { ["tbagentscore"] = "500" });

        string text = Browser.Unique("广告");
        string to = Browser.Site + "/Tips.aspx?ad=" + text + "&n=1";
        await b.Get("/Advertising/Default.aspx");
        // Position A2 on the home page links to customer.aspx with p percent-encoded and & written
        // as &amp; in the HTML. The next line opens the same address with a plain &.
        Assert.Contains("customer.aspx?p=%e9%a6%96%e9%a1%b5&amp;po=A2", b.Html);
        await b.Get("/Advertising/customer.aspx?p=%e9%a6%96%e9%a1%b5&po=A2");
        // The purchase sends the target address, ad text, account, phone, a duration choice and an
        // image. It succeeds, but the ad stays off the home page while unpaid.
        await b.Post("btnok", new() { ["tburl"] = to, ["tbadtext"] = text, ["tbuname"] = acc, ["tbuphone"] = "020-1234", ["dldate"] = "一年" },
            new() { ["FileUpload1"] = ("ad.jpg", Accounts.Photo()) });
        Assert.Contains("广告位已购买成功", b.Html);
        Assert.DoesNotContain(text, await b.Get("/"));

        // The ad's ID comes from the ShowAD link in the admin's AD_View row for the member's
        // account, and that row must also read unpaid.
        string id = Regex.Match(Browser.RowWith(await a.Get("/fenvanex/AD_View.aspx"), acc).OuterHtml, @"ShowAD.aspx\?ID=(\d+)").Groups[1].Value;
        Assert.Contains("未支付", Browser.RowWith(a.Html, acc).OuterHtml);
        await a.Get("/fenvanex/ShowAD.aspx?ID=" + id);
        // Posting CheckBox1 as on marks the ad paid, and the returned form must render the box
        // checked.
        await a.Post("Button1", new() { ["CheckBox1"] = "on" });
        Assert.Contains("checked", new HtmlParser().ParseDocument(a.Html).QuerySelector("#CheckBox1").OuterHtml);

        string home = await b.Get("/");
        Assert.Contains(text, home);
        // The home page links the ad text through adclick.aspx with its id and a to parameter,
        // captured up to the closing quote. Following the link must land exactly on the ad's
        // address.
        string link = Regex.Match(home, @"href=""([^""]*adclick.aspx\?id=" + id + @"&to=[^""]*)"">" + text).Groups[1].Value;
        await b.Get(link);
        Assert.Equal(to, b.Url.ToString());
        await a.Get("/fenvanex/ShowAD.aspx?ID=" + id);
        // After one click, TextBox2 on the admin's ad view holds the count 1.
        Assert.Contains("value=\"1\"", new HtmlParser().ParseDocument(a.Html).QuerySelector("#TextBox2").OuterHtml);
        // a click goes to the ad's own address, whatever target the link names
        await b.Get("/adclick.aspx?id=" + id + "&to=" + Uri.EscapeDataString(Browser.Site + "/Register.aspx"));
        Assert.Equal(to, b.Url.ToString());
    }

    [Fact]
    public async Task AdminAddsAdPositionListedOnAdServicePageAndEditsItsPrice()
    {
        var a = await Accounts.Admin();
        string pos = Browser.Unique("P");
        await a.Get("/fenvanex/AdInfo.aspx");
        await a.Post("btnAdd", new() { ["tbadpage"] = "首页", ["tbadposition"] = pos, ["tblong"] = "300", ["tbwidth"] = "100",
            ["tbadprice"] = "50", ["adintro"] = "测试广告位", ["cbstatus"] = "on" });
        var v = new Browser();
        // The new position's row on the public advertising page must show its price in a cell of
        // its own.
        Assert.Contains("<td>50</td>", Browser.RowWith(await v.Get("/Advertising/Default.aspx"), pos).InnerHtml);

        // The position's ID comes from the AdInfo.aspx?ID= link in the admin's list row. Posting
        // only a new price must change the public price while the size still shows as
        // length,width.
        string id = Regex.Match(Browser.RowWith(a.Html, pos).InnerHtml, @"AdInfo.aspx\?ID=(\d+)").Groups[1].Value;
        await a.Get("/fenvanex/AdInfo.aspx?ID=" + id);
        await a.Post("btnAdd", new() { ["tbadprice"] = "51" });
        Assert.Contains("<td>51</td>", Browser.RowWith(await v.Get("/Advertising/Default.aspx"), pos).InnerHtml);
        Assert.Contains("<td>300,100</td>", Browser.RowWith(v.Html, pos).InnerHtml);
    }

    [Fact]
    public async Task NonNumberOfPointsIsRefused()
    {
        var b = new Browser();
        await Accounts.RegisterPerson(b);
        await b.Get("/users_order.aspx");
        await b.Post("btnbuyscore", new() { ["tbscore"] = "abc" });
        // A non-numeric amount gets the error text, no status page, and no points order in
        // MyOrders.
        Assert.Contains("请输入大于１的数字", b.Html);
        Assert.DoesNotContain("Users_Order_Status", b.Url.ToString());
        Assert.DoesNotContain("购买积分", await b.Get("/MyOrders.aspx"));
    }

    [Fact]
    public async Task NotLoggedInIsSentToLogin()
    {
        var b = new Browser();
        await b.Get("/MyOrders.aspx");
        Assert.Contains("userlogin.aspx", b.Url.ToString().ToLowerInvariant());
        await b.Get("/Advertising/customer.aspx?p=%e9%a6%96%e9%a1%b5&po=A1");
        // The advertising purchase page sends to userlogin.aspx with from=Advertising, compared
        // ignoring case.
        Assert.Contains("userlogin.aspx?from=Advertising", b.Url.ToString(), StringComparison.OrdinalIgnoreCase);
    }
}
