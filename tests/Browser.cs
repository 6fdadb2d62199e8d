using System.Net;
using System.Text;
using AngleSharp.Html.Dom;
using AngleSharp.Html.Parser;

// Tests share one site and one database, and some of them change site-wide settings: they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace House.Tests;

/// <summary>
/// A browser for the tests: keeps cookies, follows redirects, and posts a WebForms page back as a browser does,
/// with its hidden fields (__VIEWSTATE, __EVENTVALIDATION, ...), its other fields and the button that was pressed.
/// </summary>
public class Browser
{
    /// <summary>
    /// Several tests compare against absolute links built on this default address.
    /// </summary>
    public static readonly string Site = Environment.GetEnvironmentVariable("SITE_URL") ?? "http://127.0.0.1:8080";
    public static readonly string MailDir = Environment.GetEnvironmentVariable("MAIL_DIR") ?? "";

    public readonly CookieContainer Cookies = new CookieContainer();
    private readonly HttpClient http;
    public Uri Url { get; private set; }
    public string Html { get; private set; }
    public HttpStatusCode Status { get; private set; }
    public string Refresh { get; private set; }

    /// <summary>
    /// Without the code-page provider, Encoding.GetEncoding("GB18030") throws on .NET, and the
    /// fallback in Load would fail.
    /// </summary>
    static Browser() => Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);

    public Browser()
    {
        // Each Browser has its own CookieContainer, so separate instances are separate sessions.
        // The handler follows redirects by default.
        http = new HttpClient(new HttpClientHandler { CookieContainer = Cookies }) { BaseAddress = new Uri(Site) };
    }

    /// <summary>A unique name for the data a test makes.</summary>
    public static string Unique(string prefix) => prefix + Guid.NewGuid().ToString("N").Substring(0, 8);

    /// <summary>The innermost table row of the page that shows the text (a grid's row).</summary>
    public static AngleSharp.Dom.IElement RowWith(string html, string text) =>
        new HtmlParser().ParseDocument(html).QuerySelectorAll("tr").Last(r => r.TextContent.Contains(text));

    /// <summary>The name of an input in the grid row that shows the text, e.g. its delete button.</summary>
    public static string InputInRow(string html, string text, string selector) =>
        RowWith(html, text).QuerySelector(selector).GetAttribute("name");

    public void SetCookie(string name, string value) => Cookies.Add(new Uri(Site), new Cookie(name, value, "/"));

    public async Task<string> Get(string path)
    {
        return await Load(await http.GetAsync(path));
    }

    /// <summary>Posts the page's form back; fields override or add values; button is the name of the submit button pressed.</summary>
    public async Task<string> Post(string button, Dictionary<string, string> fields = null,
        Dictionary<string, (string name, byte[] data)> files = null, string eventTarget = null)
    {
        // Post always works on the last page loaded. A WebForms page has one server form, taken as
        // Forms[0].
        var doc = new HtmlParser().ParseDocument(Html);
        var form = (IHtmlFormElement)doc.Forms[0];
        var values = new List<KeyValuePair<string, string>>();
        var fileInputs = new List<string>();
        foreach (var e in form.Elements)
        {
            string name = e.GetAttribute("name");
            // As in a browser, unnamed and disabled controls are not sent.
            if (string.IsNullOrEmpty(name) || e.HasAttribute("disabled")) continue;
            if (e is IHtmlInputElement i)
            {
                string type = (i.Type ?? "text").ToLowerInvariant();
                if (type == "file") fileInputs.Add(name);
                // Buttons are never sent here; only the pressed one is added below. File inputs
                // are remembered so multipart posts can send them empty.
                if (type is "submit" or "button" or "image" or "file" or "reset") continue;
                if ((type is "checkbox" or "radio") && !i.IsChecked) continue;
                // A ticked box or radio without a value attribute sends "on", as browsers do.
                values.Add(new(name, i.GetAttribute("value") ?? (type is "checkbox" or "radio" ? "on" : "")));
            }
            else if (e is IHtmlSelectElement s)
            {
                // A select with no option marked selected sends its first option, as a browser
                // does.
                var o = s.Options.FirstOrDefault(x => x.IsSelected) ?? s.Options.FirstOrDefault();
                if (o != null) values.Add(new(name, o.Value));
            }
            else if (e is IHtmlTextAreaElement t) values.Add(new(name, t.Value));
        }
        foreach (var f in fields ?? new())
        {
            // An override replaces every value of that name. A null value removes the field, which
            // is how a box is unticked.
            values.RemoveAll(v => v.Key == f.Key);
            if (f.Value != null) values.Add(new(f.Key, f.Value));
        }
        if (eventTarget != null)
        {
            // Replaces the page's own hidden postback fields rather than adding a second pair.
            values.RemoveAll(v => v.Key is "__EVENTTARGET" or "__EVENTARGUMENT");
            values.Add(new("__EVENTTARGET", eventTarget));
            values.Add(new("__EVENTARGUMENT", ""));
        }
        // WebForms finds the pressed button by its name among the posted keys. The value here is
        // only filler text.
        if (button != null) values.Add(new(button, "x"));
        // The form action is resolved against the current Url. With no action, the form posts back
        // to the same address.
        var action = new Uri(Url, form.GetAttribute("action") ?? Url.PathAndQuery);
        HttpContent content;
        if (files == null) content = new FormUrlEncodedContent(values);
        else
        {
            var multi = new MultipartFormDataContent();
            foreach (var v in values) multi.Add(new StringContent(v.Value, Encoding.UTF8), v.Key);
            foreach (var f in files) multi.Add(new ByteArrayContent(f.Value.data), f.Key, f.Value.name);
            // a browser sends every file field, the empty ones with no file name
            foreach (var name in fileInputs.Where(n => !files.ContainsKey(n)))
            {
                var empty = new ByteArrayContent(Array.Empty<byte>());
                empty.Headers.ContentDisposition = new("form-data") { Name = "\"" + name + "\"", FileName = "\"\"" };
                empty.Headers.ContentType = new("application/octet-stream");
                multi.Add(empty);
            }
            content = multi;
        }
        return await Load(await http.PostAsync(action, content));
    }

    private async Task<string> Load(HttpResponseMessage response)
    {
        Status = response.StatusCode;
        // After redirects, RequestMessage is the last request, so Url is the final page's address.
        Url = response.RequestMessage.RequestUri;
        // pages that go through Common.RedirectPage are sent in GB2312 without a charset: decode them as a browser would
        byte[] body = await response.Content.ReadAsByteArrayAsync();
        // The strict UTF-8 decoder throws on invalid bytes, and that switches decoding to GB18030,
        // which covers GB2312.
        try { Html = new UTF8Encoding(false, true).GetString(body); }
        catch (DecoderFallbackException) { Html = Encoding.GetEncoding("GB18030").GetString(body); }
        // Only the first Refresh header value is kept. It is null when none is sent.
        Refresh = response.Headers.TryGetValues("refresh", out var r) ? r.First() : null;
        return Html;
    }
}
