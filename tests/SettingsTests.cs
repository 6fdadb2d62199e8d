/*
 * Flips three appSettings values in the site's web.config, waits until the restarted site serves
 * pages with them, checks their effects, and restores the file in a finally block.
 */
namespace House.Tests;

/// <summary>The three switches of web.config's appSettings that the code reads: audit of new posts, anonymous posting, group buys.</summary>
public class SettingsTests
{
    /// <summary>
    /// The site folder comes from WEB_DIR, or defaults to ../web relative to the test's working
    /// directory.
    /// </summary>
    private static readonly string Config = Path.Combine(Environment.GetEnvironmentVariable("WEB_DIR") ?? "../web", "web.config");

    /// <summary>Writes web.config with the three switches turned the other way and waits until the restarted site reads them.</summary>
    private static async Task SwitchSettings(string original, bool off)
    {
        // Replace matches only the exact attribute text. With off set to false, the original text
        // is written back unchanged.
        string text = off ? original.Replace("\"isauditedinfo\" value=\"no\"", "\"isauditedinfo\" value=\"yes\"")
            .Replace("\"niminfabu\" value=\"yes\"", "\"niminfabu\" value=\"no\"").Replace("\"loupanTG\" value=\"yes\"", "\"loupanTG\" value=\"no\"") : original;
        File.WriteAllText(Config, text);
        // Polls once a second, up to 60 times. The Tips page shows 请等待审核 exactly when audit is on.
        // Request errors during the restart are ignored.
        for (int i = 0; i < 60; i++)
        {
            await Task.Delay(1000);
            try
            {
                if ((await new Browser().Get("/Tips.aspx?flag=prsu")).Contains("请等待审核") == off) return;
            }
            catch (HttpRequestException) { }
        }
        Assert.Fail("the site did not restart with the new settings");
    }

    [Fact]
    public async Task SwitchesTurnAuditOnAndAnonymousPostingAndGroupBuysOff()
    {
        // Read before anything changes, so the finally block can restore it.
        string original = File.ReadAllText(Config);
        var a = await Accounts.Admin();
        string house = Browser.Unique("设置楼盘");
        string id = await LouPanTests.AdminAdds(a, house);
        try
        {
            await SwitchSettings(original, true);
            var b = new Browser();
            await b.Get("/AddRent_Anon.aspx");
            // With anonymous posting off, the anonymous rental page redirects to login.
            Assert.Contains("userlogin.aspx", b.Url.AbsoluteUri.ToLowerInvariant());
            Assert.Contains("暂未开通网上售楼处", await b.Get("/ShowHouse.aspx?HouseID=" + id));

            await Accounts.RegisterPerson(b);
            string title = Browser.Unique("待审出租");
            await RentTests.PostRental(b, title);
            // With audit on, a new rental must stay out of the public list.
            Assert.DoesNotContain(title, await new Browser().Get("/RentList.aspx"));
        }
        finally
        {
            await SwitchSettings(original, false);
            await LouPanTests.Delete(await Accounts.Admin(), house);
        }
    }
}
