<%@ Application Language="C#" %>
<script runat="server">
    // Host plumbing for Mono: Response.Redirect/End abort the request thread, and when the page's code catches that
    // abort in an empty catch, Mono leaves it pending on the pooled thread, where it breaks a later request
    // ("Unable to reset abort because no abort was requested"). Clear a pending abort when a request ends.
    void Application_EndRequest(object sender, EventArgs e)
    {
        if ((System.Threading.Thread.CurrentThread.ThreadState & System.Threading.ThreadState.AbortRequested) != 0)
            System.Threading.Thread.ResetAbort();
    }
</script>
