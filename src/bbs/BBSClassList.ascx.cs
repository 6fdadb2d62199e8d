/*
 * Renders the forum class list with each class's subclasses nested beneath it. On every load, not
 * only the first, bindClass puts copies of the class and subclass tables into one DataSet related
 * on Cid and binds the outer list. parent_ItemDataBound then binds each item's child list to that
 * class's related subclass rows. The markup calls CurrentCName and GetPostCountsOfSid for each
 * entry.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class BBSClassList : System.Web.UI.UserControl
{
    protected DataList parent;

    protected void Page_Load(object sender, EventArgs e)
    {
        bindClass();
    }
    private void bindClass()
    {
        try
        {
            // Copies are used because a DataTable can belong to only one DataSet. Adding the
            // provider's tables directly would throw if they already belong to one.
            DataTable dt1 = BBSClassProvider.GetAll().Copy();
            DataTable dt2 = BBSSubClassProvider.GetAll().Copy();
            DataSet ds = new DataSet();
            ds.Tables.Add(dt1);
            ds.Tables.Add(dt2);
            // The relation requires every subclass Cid to exist among the class rows. Otherwise it
            // throws, and the catch leaves the list unbound.
            ds.Relations.Add("relation", ds.Tables[0].Columns["Cid"], ds.Tables[1].Columns["Cid"]);
            parent.DataSource = ds.Tables[0].DefaultView;
            parent.DataBind();
        }
        catch
        {
        }
    }
    public string CurrentCName(string cname, string cid)
    {
        // The entry is bolded only when Sid is the only query value and it equals cid. For
        // example, ?Sid=5 bolds the entry with cid 5, while ?Sid=5&page=2 bolds nothing.
        if (Request.QueryString["Sid"] != null && Request.QueryString.Count == 1)
        {
            string sid = Request.QueryString["Sid"].ToString();
            if (sid == cid)
                return "<b>"+cname+"</b>";
            else
                return cname;
        }
        else
            return cname;
    }
    protected void parent_ItemDataBound(object sender, DataListItemEventArgs e)
    {
        try
        {

            DataRowView dr = e.Item.DataItem as DataRowView;
            DataList child = e.Item.FindControl("child") as DataList;
            // The child view holds the subclass rows whose Cid matches this class row.
            child.DataSource = dr.CreateChildView("relation");
            child.DataBind();
        }
        catch
        {
        }
    }
    public string GetPostCountsOfSid(string sid)
    {
        try
        {
            // Returns the first cell of the count table. It returns an empty string when sid is
            // not a number or the lookup fails.
            DataTable dt = BBSProvider.GetCountsOfSid(int.Parse(sid));
            string counts = dt.Rows[0][0].ToString();
            dt.Dispose();
            return counts;
        }
        catch
        {
            return "";
        }
    }
    #region   页面类默认属性和方法
    protected System.Web.Profile.DefaultProfile Profile
    {
        get { return ((System.Web.Profile.DefaultProfile)(this.Context.Profile)); }
    }
    protected HttpApplication ApplicationInstance
    {
        get { return this.Context.ApplicationInstance; }
    }
    #endregion

}
