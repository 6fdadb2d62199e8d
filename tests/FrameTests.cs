namespace House.Tests;

public class FrameTests
{
    [Fact]
    public async Task RegisterPageOffersBothKindsOfMember()
    {
        var b = new Browser();
        string html = await b.Get("/Register.aspx");
        Assert.Equal(System.Net.HttpStatusCode.OK, b.Status);
        Assert.Contains("Reg-Per.aspx", html);
        Assert.Contains("Reg-Age.aspx", html);
    }
}
