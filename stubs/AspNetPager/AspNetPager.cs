// Stand-in for the vendor pager Wuqi.Webdiyer.AspNetPager, written for this project from its callers:
// it keeps the page size, record count and current page, renders page links that post back,
// and raises PageChanged after moving to the page that was clicked.
using System;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Wuqi.Webdiyer
{
    public class AspNetPager : WebControl, IPostBackEventHandler
    {
        public event EventHandler PageChanged;

        public int PageSize
        {
            get { object o = ViewState["PageSize"]; return o == null ? 10 : (int)o; }
            set { ViewState["PageSize"] = value; }
        }

        public int RecordCount
        {
            get { object o = ViewState["RecordCount"]; return o == null ? 0 : (int)o; }
            set { ViewState["RecordCount"] = value; }
        }

        public int CurrentPageIndex
        {
            get { object o = ViewState["CurrentPageIndex"]; return o == null ? 1 : (int)o; }
            set { ViewState["CurrentPageIndex"] = value; }
        }

        public int PageCount
        {
            get { return Math.Max(1, (RecordCount + PageSize - 1) / PageSize); }
        }

        public int StartRecordIndex
        {
            get { return (Math.Min(CurrentPageIndex, PageCount) - 1) * PageSize + 1; }
        }

        public void RaisePostBackEvent(string eventArgument)
        {
            CurrentPageIndex = Math.Max(1, Math.Min(int.Parse(eventArgument), PageCount));
            if (PageChanged != null) PageChanged(this, EventArgs.Empty);
        }

        protected override void Render(HtmlTextWriter writer)
        {
            writer.Write("<div id=\"" + ClientID + "\">共" + RecordCount + "条 第" + CurrentPageIndex + "/" + PageCount + "页 ");
            for (int i = 1; i <= PageCount; i++)
            {
                if (i == CurrentPageIndex) writer.Write("<b>" + i + "</b> ");
                else writer.Write("<a href=\"" + Page.ClientScript.GetPostBackClientHyperlink(this, i.ToString()) + "\">" + i + "</a> ");
            }
            writer.Write("</div>");
        }
    }
}
