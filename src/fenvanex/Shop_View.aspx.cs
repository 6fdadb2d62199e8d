/*
 * Loads one shop, chosen by the ShopID query value, into an edit form for a signed-in
 * administrator and saves the edited fields back through ShopProvider.Update. On the first load
 * the region list is filled, and then the shop's row is read into the controls. On save, the form
 * values and the ShopID from the query string are copied into a ShopObject. After a successful
 * save the page shows a message and sends the admin on to AgentShops.aspx.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;

public class fenvanex_Shop_View : System.Web.UI.Page
{
    protected Label lblMsg;
    protected Label lblshopid;
    protected HyperLink hluserid;
    protected TextBox tbcompany;
    protected RequiredFieldValidator RequiredFieldValidator1;
    protected DropDownList ddlregion;
    protected TextBox tbaddress;
    protected RequiredFieldValidator RequiredFieldValidator2;
    protected FreeTextBoxControls.FreeTextBox tbintro;
    protected TextBox tbspic;
    protected TextBox tbbpic;
    protected TextBox tbclick;
    protected CheckBox cbisrecom;
    protected TextBox tbisrecomenddate;
    protected Button btnAdd;
    protected Button btnCancel;
    protected HtmlForm form1;

    protected void Page_Load(object sender, EventArgs e)
    {
        if(Common.GetCookie("AdminLogin")=="")
        {
            Response.Write("<script>parent.location.href='login.aspx'</script>");
            Response.End();
        }
        else
        {
            if(!IsPostBack)
            {
                // The region list is bound first so it already holds its items when LoadQuery
                // selects the shop's region.
                BindRegion();
                
                BindGrid();
            }
        }
    }
    
    private void BindRegion()
    {
        try
        {
            SqlDataReader sdr = RegionProvider.Region_GetAll();
            do
            {
            ddlregion.DataSource=sdr;
            ddlregion.DataTextField="RegionName";
            ddlregion.DataValueField="RegionID";
            ddlregion.DataBind();
            }
            while(sdr.Read());
            sdr.Close();
            
            sdr.Dispose();
        }
        catch{}
    }
    private void BindGrid()
    {
        if(Request.QueryString["ShopID"]!=null)
        {
            long shopid=long.Parse(Request.QueryString["ShopID"].ToString());
            LoadQuery(shopid);
        }
        else
        {
            // Without a ShopID there is nothing to edit, so both buttons are hidden.
            Response.Write("ERROR!!!!!!!!!!!!!");
            btnAdd.Visible=false;
            btnCancel.Visible=false;
        }
    }
    
    private void LoadQuery(long sid)
    {
        SqlDataReader sdr=ShopProvider.GetSingle(sid);
        // Only the first row is read, and the fields below are copied from it.
        sdr.Read();
        lblshopid.Text=sdr["ShopID"].ToString();
        ddlregion.SelectedValue=sdr["RegionID"].ToString();
        hluserid.Text=sdr["UserID"].ToString();
        // The user ID is shown as a link to that user's page. Its text is parsed back as UserID
        // when saving.
        hluserid.NavigateUrl="User_View.aspx?UserID="+hluserid.Text;
        tbcompany.Text=sdr["Company"].ToString();
        tbaddress.Text=sdr["Address"].ToString();
        tbintro.Text=sdr["Intro"].ToString();
        tbbpic.Text = sdr["BPic"].ToString();
        tbspic.Text = sdr["SPic"].ToString();
        string isrecom = sdr["IsRecom"].ToString();
        // Boolean values render as "True" or "False" through ToString, and only "True" ticks the
        // box.
        if (isrecom == "True")
            cbisrecom.Checked = true;
        else
            cbisrecom.Checked = false;
        tbisrecomenddate.Text = sdr["IsRecomEndDate"].ToString();
        tbclick.Text= sdr["Clicked"].ToString ();
        sdr.Close();
        
        sdr.Dispose();
    }

    private bool Update(ShopObject obj)
    {
        return ShopProvider.Update(obj);
    }
    protected void btnAdd_Click(object sender, EventArgs e)
    {
        ShopObject shop=new ShopObject();
        if(Request.QueryString["ShopID"]!=null)
        {
            // A recommended shop needs an end date. When the date is blank, the handler stops
            // before any parsing or update.
            if(cbisrecom.Checked)
            {
                if (tbisrecomenddate.Text.Trim() == "")
                {
                    lblMsg.Text = "您选择了推荐信息，所以推荐日期必填";
                    return;
                }
            }
            long shopid=long.Parse(Request.QueryString["ShopID"].ToString());
            if(cbisrecom.Checked)
                shop.IsRecom=true;
            else
                shop.IsRecom=false;
            shop.IsRecomEndDate = tbisrecomenddate.Text;
            shop.ShopID=shopid;
            shop.RegionID=int.Parse(ddlregion.SelectedValue);
            shop.UserID=long.Parse(hluserid.Text);
            shop.Company=tbcompany.Text;
            shop.Address=tbaddress.Text;
            shop.Intro=tbintro.Text;
            shop.BPic = tbbpic.Text;
            shop.SPic = tbspic.Text;
            // long.Parse throws on an empty or non-numeric click count.
            shop.Clicked = long.Parse(tbclick.Text);
            
            if(Update(shop))
            {
                // The same value, 3, is passed to both the message and RedirectPage, so the two
                // refer to the same figure.
                lblMsg.Text=Common.UpdateMsg(true) +","+Common.AutoRedirectMsg(3);
                Common.RedirectPage("AgentShops.aspx",3);
            }
            else
            {
                lblMsg.Text=Common.UpdateMsg(false);
            }
        }
    }
    protected void btnCancel_Click(object sender, EventArgs e)
    {
        Response.Redirect("AgentShops.aspx");
    }
}
