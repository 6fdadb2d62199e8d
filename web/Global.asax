<%@ Application Language="C#" %>
<%@ Import Namespace="System.IO" %>
<%@ Import Namespace="System.Threading" %>
<script runat="server">
    // Host plumbing for Mono: IIS finds a file whatever the case of its URL (the code links /userlogin.aspx, tips.aspx)
    // and serves a folder's Default.aspx (after adding the slash); Mono does neither on a page's first request (its
    // MONO_IOMAP maps only the path separators here). Rewrite the URL to the names the files have.
    void Application_BeginRequest(object sender, EventArgs e)
    {
        if (File.Exists(Request.PhysicalPath)) return;   // the URL names a file as it is spelled
        string url = Request.Path, real = "", dir = Request.PhysicalApplicationPath;
        foreach (string part in (url.EndsWith("/") ? url + "Default.aspx" : url).Split(new char[] { '/' }, StringSplitOptions.RemoveEmptyEntries))
        {
            if (!Directory.Exists(dir)) return;
            string found = null;
            foreach (string entry in Directory.GetFileSystemEntries(dir))
                if (string.Equals(Path.GetFileName(entry), part, StringComparison.OrdinalIgnoreCase) && (found == null || Path.GetFileName(entry) == part)) found = entry;
            if (found == null) return;
            dir = found; real += "/" + Path.GetFileName(found);
        }
        if (Directory.Exists(dir)) Response.Redirect(url + "/" + Request.Url.Query);
        else if (real != url) Context.RewritePath(real, false);
    }

    // Response.Redirect/End abort the request thread; IIS raises that abort again at the end of each catch that takes
    // it, so a page stops at its redirect. Mono raises it again only where the catch's frame lies no deeper than every
    // frame on this thread that has caught an exception since the thread's last reset abort, and pooled threads carry
    // that mark from request to request: a page then ran on after a refused redirect. Reset it before each page.
    void Application_PreRequestHandlerExecute(object sender, EventArgs e)
    {
        try { Thread.CurrentThread.Abort(); } catch (ThreadAbortException) { Thread.ResetAbort(); }
    }

    // A page that catches the abort where Mono does not raise it again leaves it pending on the pooled thread, where
    // it breaks a later request ("Unable to reset abort because no abort was requested"). Clear it when a request ends.
    void Application_EndRequest(object sender, EventArgs e)
    {
        if ((Thread.CurrentThread.ThreadState & ThreadState.AbortRequested) != 0)
            Thread.ResetAbort();
    }
</script>
