/*
 * Shows one rental listing, chosen by the RentID query value, so an admin can edit and save it
 * through RentProvider. On first load, Page_Load fills the region list and then BindGrid loads the
 * listing. LoadQuery reads one record with a SqlDataReader, selects its region, rebinds the area
 * list for that region and selects its area. btnAdd_Click copies the controls back into a
 * RentObject, saves it with RentProvider.UpdateRent and, on success, asks Common.RedirectPage to
 * return to RentInfo.aspx. Changing the region rebinds the area list.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using System.Web.Security;
using System.Web.UI; 
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class fenvanex_Rent_View : System.Web.UI.Page
    {
    protected void Page_Load(object sender, EventArgs e)
    {
        if (Common.GetCookie("AdminLogin") == "")
        {
            Response.Write("<script>parent.location.href='login.aspx'</script>");
            Response.End();
        }
        else
        {
            if (!IsPostBack)
            {
                // The regions must be bound before LoadQuery sets ddlregion.SelectedValue from the
                // record.
                this.BindRegion();
                this.BindGrid();
            }
        }
    }

    private void BindRegion()
    {
        // Any failure is swallowed, which leaves the region list empty and shows no message.
        try
        {
            DataTable DT = RegionProvider.Region_GetAllOfDataTable();
            ddlregion.DataSource = DT.DefaultView;
            ddlregion.DataTextField = "RegionName";
            ddlregion.DataValueField = "RegionID";
            ddlregion.DataBind();
            DT.Dispose();
        }
        catch
        {

        }
    }

    private void BindArea(int gid)
    {
        try
        {
            // The area list is rebound for the given region id, replacing any areas shown before.
            DataTable DT = RegionProvider.Area_GetByRegionIDOfDataTable(gid);
            ddlarea.DataSource = DT.DefaultView;
            ddlarea.DataTextField = "AreaName";
            ddlarea.DataValueField = "AreaID";
            ddlarea.DataBind();
            DT.Dispose();
        }
        catch
        {

        }
    }

    private void BindGrid()
    {
        if (Request.QueryString["RentID"] != null)
        {
            long rentid = long.Parse(Request.QueryString["RentID"].ToString());
            LoadQuery(rentid);

        }
        else {

            // Without RentID there is nothing to edit, so both buttons are hidden and no save can
            // be posted.
            Response.Write("ERROR!!!!!!!!!!!!!");
            btnAdd.Visible = false;
            btnCancel.Visible = false;

        }
    }

    private void LoadQuery(long rentid)
    {
        SqlDataReader dr = RentProvider.GetSingleRent(rentid);
        // The result of Read is not checked. If no row is returned, the field reads that follow
        // throw.
        dr.Read();
        lblrentid.Text = dr["RentID"].ToString();
        lblnumber.Text = dr["Number"].ToString();
        hluserid.Text = dr["UserID"].ToString();
        hluserid.NavigateUrl = "User_View.aspx?UserID=" + dr["UserID"].ToString();

        this.ddlregion.SelectedValue = dr["RegionID"].ToString();
        // The areas for the listing's region must be bound before its AreaID can be selected, so
        // this order is required.
        BindArea(int.Parse(dr["RegionID"].ToString()));
        this.ddlarea.SelectedValue = dr["AreaID"].ToString();
        this.tbtitle.Text = dr["Title"].ToString();
        tbhuxing.Text = dr["HuXing"].ToString();
        this.tbleixing.Text = dr["LeiXing"].ToString();
        this.tbquartername.Text = dr["QuarterName"].ToString();
        this.tbaddress.Text = dr["Address"].ToString();
        this.tbsize.Text = dr["HouseSize"].ToString();
        this.tbrentprice.Text = dr["RentPrice"].ToString();
        this.ddlrentunit.SelectedValue = dr["RentUnit"].ToString();
        this.tbuserip.Text = dr["UserIP"].ToString();

        string isabso = dr["IsAbsoluPrice"].ToString();
        // The checkbox is ticked when IsAbsoluPrice is not "True", and btnAdd_Click applies the
        // reverse mapping. So a stored True shows unticked and is saved back as true.
        if (isabso == "True")
            this.cbisabso.Checked = false;
        else
            this.cbisabso.Checked = true;

        this.tbshortrent.Text = dr["ShortRent"].ToString();
        this.ddlpaytype.SelectedValue = dr["PayType"].ToString();
        this.ddlrenttype.SelectedValue = dr["RentType"].ToString();
        this.tbzhuangxiu.Text = dr["ZhuangXiu"].ToString();
        string hasleft = dr["HasLeft"].ToString();
        // Items[1] stands for True and Items[0] for False. btnAdd_Click saves false only when
        // Items[0] is selected.
        if (hasleft == "True")
            this.ddlhasleft.Items[1].Selected = true;
        else
            this.ddlhasleft.Items[0].Selected = true;
        this.tbjiaju.Text = dr["JiaJu"].ToString();
        this.tbjiaotong.Text = dr["JiaoTong"].ToString();
        this.tbfloors.Text = dr["Floors"].ToString();
        this.tbtopfloors.Text = dr["TopFloors"].ToString();
        this.tbavaidate.Text = dr["AvaiDate"].ToString();
        this.tbruzhu.Text = dr["RuZhu"].ToString();
        this.tbdetails.Text = dr["Details"].ToString();
        string ishired = dr["IsHired"].ToString();
        if (ishired == "True")
            this.cbishired.Checked = true;
        else
            this.cbishired.Checked = false;
        this.tbDate.Text = dr["AddDate"].ToString();

        this.ddlrenttype.SelectedValue = dr["RentType"].ToString();
        this.ddlsex.SelectedValue = dr["Sex"].ToString();

        string isaudited = dr["IsAudited"].ToString();
        if (isaudited == "True")
            this.cbisaudited.Checked = true;
        else
            this.cbisaudited.Checked = false;
        this.tbclick.Text = dr["Clicked"].ToString();
        this.tbbpic.Text = dr["BPic"].ToString();
        this.tbspic.Text = dr["SPic"].ToString();
        this.tbisagentrecom.Text = dr["IsAgentRecom"].ToString();

        // The reader is closed only after every field of its current row has been copied into the
        // controls.
        dr.Close();
        dr.Dispose();
    }

    protected void btnCancel_Click(object sender, EventArgs e)
    {
        Response.Redirect("RentInfo.aspx");
    }


    protected void btnAdd_Click(object sender, EventArgs e)
    {

        RentObject obj = new RentObject();
        if (Request.QueryString["RentID"] != null)
        {
            // Saving happens only when RentID is present. Without it the handler does nothing.
            long id = long.Parse(Request.QueryString["RentID"].ToString());
            obj.RentID = id;

            obj.Number = lblnumber.Text.Trim();
            // The user id is read back from the hyperlink text set in LoadQuery.
            obj.UserID = long.Parse(hluserid.Text.Trim());
            obj.RegionID = int.Parse(ddlregion.SelectedValue);
            obj.AreaID = int.Parse(ddlarea.SelectedValue);

            obj.Title = tbtitle.Text.Trim();
            obj.HuXing = tbhuxing.Text.Trim();
            obj.LeiXing = tbleixing.Text;
            obj.QuarterName = tbquartername.Text;

            obj.Address = tbaddress.Text;
            obj.HouseSize = tbsize.Text;
            // int.Parse throws on empty or non-numeric text, as do the later parses of top floors,
            // available date and click count. None of these is caught here.
            obj.RentPrice = int.Parse(tbrentprice.Text);
            obj.RentUnit = ddlrentunit.SelectedValue;
            obj.UserIP = tbuserip.Text;
            if (this.cbisabso.Checked)
                obj.IsAbsoluPrice = false;
            else
                obj.IsAbsoluPrice = true;
            obj.ShortRent = tbshortrent.Text;
            obj.PayType = ddlpaytype.SelectedValue;
            obj.ZhuangXiu = tbzhuangxiu.Text;
            if (ddlhasleft.Items[0].Selected)
                obj.HasLeft = false;
            else
                obj.HasLeft = true;
            obj.JiaJu = tbjiaju.Text;
            obj.JiaoTong = tbjiaotong.Text;
            obj.Floors = tbfloors.Text;
            obj.TopFloors = int.Parse(tbtopfloors.Text);
            obj.AvaiDate = int.Parse(tbavaidate.Text);
            obj.RuZhu = tbruzhu.Text;
            obj.Details = tbdetails.Text;
            if (cbishired.Checked)
                obj.IsHired = true;
            else
                obj.IsHired = false;
            obj.AddDate = DateTime.Parse(tbDate.Text);
            obj.RentType = ddlrenttype.SelectedValue;
            obj.Sex = ddlsex.SelectedValue;
            if (cbisaudited.Checked)
                obj.IsAudited = true;
            else
                obj.IsAudited = false;
            obj.Clicked = int.Parse(tbclick.Text);
            obj.BPic = tbbpic.Text;
            obj.SPic = tbspic.Text;
            // These four fields are not read from any control, so each save writes false and empty
            // strings for them.
            obj.IsTop = false;
            obj.IsTopEndDate = "";
            obj.IsRecom = false;
            obj.IsRecomEndDate = "";
            // bool.Parse accepts only "True" or "False", ignoring case and surrounding spaces,
            // which is the form LoadQuery writes into the box.
            obj.IsAgentRecom = bool.Parse(tbisagentrecom.Text);

            if (Update(obj))
            {
                // The same count of 3 goes to the message text and to the redirect helper, so the
                // two stay in step.
                lblMsg.Text = Common.UpdateMsg(true) + "," + Common.AutoRedirectMsg(3);
                Common.RedirectPage("RentInfo.aspx", 3);
            }
            else
            {
                lblMsg.Text = Common.UpdateMsg(false);
            }
        }
    }

    private bool Update(RentObject obj)
    {
        return RentProvider.UpdateRent(obj);
    }

    protected void ddlclass_SelectedIndexChanged(object sender, EventArgs e)
    {
        // This rebinds the areas for the region now selected in ddlregion, so the area list
        // matches the region before saving.
        BindArea(int.Parse(ddlregion.SelectedValue));
    }
}
