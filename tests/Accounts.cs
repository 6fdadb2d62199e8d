namespace House.Tests;

/// <summary>Accounts that the tests of every area use: members registered through the site's own pages, and the seeded admin.</summary>
public static class Accounts
{
    public const string AdminName = "admin";
    public const string AdminPassword = "admin888";

    /// <summary>Registers a personal member at /Reg-Per.aspx; the browser is then logged in. Returns the account name.</summary>
    public static async Task<string> RegisterPerson(Browser b)
    {
        string acc = Browser.Unique("u");
        await b.Get("/Reg-Per.aspx");
        await b.Post("btnok", new()
        {
            ["tbacc"] = acc, ["tbpwd1"] = "pw123456", ["tbpwd2"] = "pw123456", ["tbrealname"] = "张三",
            ["tbtel"] = "020-12345678", ["tbmobile"] = "13800000000", ["tbmail"] = acc + "@example.com",
            ["tbqq"] = "12345", ["tbmsn"] = "",
        });
        return acc;
    }

    /// <summary>Registers an agent and its shop at /Reg-Age.aspx (with the photo, if given); the browser is then logged in.
    /// Returns the account name.</summary>
    public static async Task<string> RegisterAgent(Browser b, byte[] photo = null)
    {
        string acc = Browser.Unique("a");
        await b.Get("/Reg-Age.aspx");
        await b.Post("btnok", new()
        {
            ["tbacc"] = acc, ["tbpwd1"] = "pw123456", ["tbpwd2"] = "pw123456", ["tbrealname"] = "李四",
            ["tbtel"] = "020-87654321", ["tbmobile"] = "13900000000", ["tbmail"] = acc + "@example.com",
            ["tbqq"] = "54321", ["tbmsn"] = "", ["tbcompany"] = "测试地产" + acc, ["tbaddress"] = "天河路1号",
        }, photo == null ? new() : new() { ["File1"] = ("photo.bmp", photo) });   // the form is multipart
        return acc;
    }

    /// <summary>A small 24-bit BMP picture (30x40, grey) for the photo fields.</summary>
    public static byte[] Photo()
    {
        // 30 pixels at 3 bytes each make 90 bytes, so each row is padded to 92.
        const int w = 30, h = 40, row = w * 3 + 2;   // rows padded to 4 bytes
        // 54 header bytes (a 14-byte file header plus a 40-byte info header) and 92 x 40 pixel
        // bytes make 3734 bytes in all.
        var bmp = new byte[54 + row * h];
        void Put(int at, int v) { BitConverter.GetBytes(v).CopyTo(bmp, at); }
        // Offset 2 holds the whole file size, and offset 10 says where the pixel data starts.
        bmp[0] = (byte)'B'; bmp[1] = (byte)'M'; Put(2, bmp.Length); Put(10, 54);
        // 40 is the info header size. The positive height makes the rows run bottom-up. There is 1
        // plane at 24 bits per pixel, and compression at offset 30 stays 0, meaning uncompressed.
        Put(14, 40); Put(18, w); Put(22, h); bmp[26] = 1; bmp[28] = 24; Put(34, row * h);
        // 0x80 in every channel gives mid-grey. The padding bytes get it too, and BMP readers skip
        // them.
        for (int i = 54; i < bmp.Length; i++) bmp[i] = 0x80;
        return bmp;
    }

    /// <summary>The six photo fields of the posting forms, each with the photo.</summary>
    public static Dictionary<string, (string, byte[])> Photos() =>
        Enumerable.Range(1, 6).ToDictionary(i => "File" + i, i => ("room" + i + ".bmp", Photo()));

    /// <summary>A browser in which the seeded admin is logged in.</summary>
    public static async Task<Browser> Admin()
    {
        var a = new Browser();
        await LoginAdmin(a);
        return a;
    }

    /// <summary>Logs the seeded admin in at /fenvanex/login.aspx.</summary>
    public static async Task LoginAdmin(Browser b)
    {
        await b.Get("/fenvanex/login.aspx");
        await b.Post("btnok", new() { ["TextBox1"] = AdminName, ["TextBox2"] = AdminPassword });
    }
}
