/*
 * Edits one sale listing chosen by the SellID query parameter. On the first request the region
 * list is bound, then LoadQuery reads the record through SellProvider.GetSingle into the form,
 * selecting the region, loading that region's areas and then selecting the area. btnAdd_Click
 * rebuilds a SellObject from the controls, sends it to SellProvider.Update and, on success,
 * redirects to SellInfo.aspx after a delay. Several flags use mirrored mappings in load and save,
 * so one edit round trip keeps their values.
 */
using System;
using System.Data;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data.SqlClient;
using System.Web.UI.HtmlControls;
using MagicAjax.UI.Controls;
using FreeTextBoxControls;

/// <summary>
/// Sell_View 的摘要说明。
/// </summary>
public class fenvanex_Sell_View : System.Web.UI.Page
{
	protected System.Web.UI.WebControls.Label lblMsg;
	
	protected System.Web.UI.WebControls.Label lblsellid;
	protected System.Web.UI.WebControls.Label lblnumber;
	protected System.Web.UI.WebControls.HyperLink hluserid;
	protected System.Web.UI.WebControls.TextBox tbuserip;
	protected System.Web.UI.WebControls.TextBox tbtitle;
	protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
	protected System.Web.UI.WebControls.TextBox tbquartername;
	protected System.Web.UI.WebControls.TextBox tbsize;
	protected System.Web.UI.WebControls.TextBox tbaddress;
	protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator2;
	protected System.Web.UI.WebControls.DropDownList ddlregion;
	protected System.Web.UI.WebControls.DropDownList ddlarea;
	
	protected MagicAjax.UI.Controls.AjaxPanel AjaxPanel1;
	protected System.Web.UI.WebControls.TextBox tbhuxing;
	protected System.Web.UI.WebControls.TextBox tbfanwei;
	protected System.Web.UI.WebControls.TextBox tbage;
	protected System.Web.UI.WebControls.TextBox tbfcz;
	protected System.Web.UI.WebControls.TextBox tbfloors;
	protected System.Web.UI.WebControls.TextBox tbtopfloors;
	protected System.Web.UI.WebControls.TextBox tbleixing;
	protected System.Web.UI.WebControls.TextBox tbrentprice;
	protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator3;
	protected System.Web.UI.WebControls.CheckBox cbisabso;
	protected System.Web.UI.WebControls.TextBox tbpaytype;
	protected System.Web.UI.WebControls.TextBox tbzhuangxiu;
	protected System.Web.UI.WebControls.DropDownList ddlhasleft;
	protected System.Web.UI.WebControls.TextBox tbjiaju;
	protected System.Web.UI.WebControls.TextBox tbjiaotong;
	protected System.Web.UI.WebControls.TextBox tbavaidate;
	protected FreeTextBoxControls.FreeTextBox tbdetails;
	protected System.Web.UI.WebControls.TextBox tbDate;
	protected System.Web.UI.WebControls.CheckBox cbisselled;
	protected System.Web.UI.WebControls.TextBox tbspic;
	protected System.Web.UI.WebControls.TextBox tbbpic;
	protected System.Web.UI.WebControls.CheckBox cbisaudited;
	protected System.Web.UI.WebControls.TextBox tbclick;
	protected System.Web.UI.WebControls.TextBox tbisagentrecom;
	protected System.Web.UI.WebControls.Button btnAdd;
	protected System.Web.UI.WebControls.Button btnCancel;
	protected System.Web.UI.HtmlControls.HtmlForm form1;

	protected void Page_Load(object sender, System.EventArgs e)
	{
	   
		// A missing admin cookie sends the parent frame to login.aspx and ends the response.
		if (Common.GetCookie( "AdminLogin" ) == "")
		{
			Response.Write("<script>parent.location.href='login.aspx'</script>");
			Response.End();
		}
		else
		{
			if (!IsPostBack)
			{
				// Regions are bound before the record is loaded so that LoadQuery can set
				// ddlregion.SelectedValue to an item that already exists.
				this.BindRegion();
				this.BindGrid();
			}
		}
	}

	// 为控件绑定区域类型
	private void BindRegion()
	{
		// Any exception is swallowed and leaves the region list empty.
		try
		{
		    DataTable dt;
			dt = RegionProvider.Region_GetAllOfDataTable();
			ddlregion.DataSource = dt.DefaultView;
			ddlregion.DataTextField = "RegionName";
			ddlregion.DataValueField = "RegionID";
			ddlregion.DataBind();
			dt.Dispose();
		}
		catch
		{
		}
	}
	private void BindArea(int gid)
	{
		// A failure leaves the area list as it was, with no message.
		try
		{
			DataTable dt;
			dt = RegionProvider.Area_GetByRegionIDOfDataTable(gid);
			ddlarea.DataSource = dt.DefaultView;
			ddlarea.DataTextField = "AreaName";
			ddlarea.DataValueField = "AreaID";
			ddlarea.DataBind();
			dt.Dispose();
		}
		catch
		{
		}
	}
	protected void ddlclass_SelectedIndexChanged(object sender, System.EventArgs e)
	{
		// Choosing a region reloads its areas from the region id in the selected value.
		this.BindArea(Int32.Parse(ddlregion.SelectedValue));
	}

	// 装载数据
	private void BindGrid()
	{
		// Without a SellID the page writes an error text and hides both buttons, so nothing can be
		// saved.
		if (Request.QueryString["SellID"] != null)
		{
			long rentid;
		    rentid = Int64.Parse(Request.QueryString["SellID"].ToString());
			this.LoadQuery(rentid);
		}
		else
		{
			Response.Write("ERROR!!!!!!!!!!!!!");
			btnAdd.Visible = false;
			btnCancel.Visible = false;
		}     
	}
	private void LoadQuery(long rentid)
	{
		SqlDataReader dr;
		dr = SellProvider.GetSingle(rentid);
		// The result of Read is not checked, so the code assumes the record exists.
		dr.Read();
		lblsellid.Text = rentid.ToString();
		lblnumber.Text = dr["Number"].ToString();
		hluserid.Text = dr["UserID"].ToString();
		hluserid.NavigateUrl = "User_View.aspx?UserID=" + dr["UserID"].ToString();
		// The order matters: select the region, bind that region's areas, and only then select the
		// stored area.
		ddlregion.SelectedValue = dr["sRegionID"].ToString();
		this.BindArea(Int32.Parse(dr["sRegionID"].ToString()));
		ddlarea.SelectedValue = dr["sAreaID"].ToString();
		tbtitle.Text = dr["Title"].ToString();
		tbhuxing.Text = dr["HuXing"].ToString();
		tbfanwei.Text = dr["FangWei"].ToString();
		tbage.Text = dr["HouseAge"].ToString();
		tbfcz.Text = dr["FCZ"].ToString();
		tbleixing.Text = dr["LeiXing"].ToString();
		tbquartername.Text = dr["QuarterName"].ToString();
		tbaddress.Text = dr["Address"].ToString();
		tbsize.Text = dr["HouseSize"].ToString();
		tbrentprice.Text = dr["SellPrice"].ToString();
		tbuserip.Text = dr["UserIP"].ToString();
		
		string isReaSonable;
		isReaSonable = dr["IsAbsoPrice"].ToString();
		// The mapping is inverted: IsAbsoPrice "True" leaves the box unchecked. btnAdd_Click
		// reverses it the same way, so a checked box saves as false.
		if (isReaSonable == "True")
			cbisabso.Checked = false;
		else
			cbisabso.Checked = true;
		
		tbpaytype.Text = dr["PayType"].ToString();
		tbzhuangxiu.Text = dr["ZhuangXiu"].ToString();
		
		string ishasleft;
		ishasleft = dr["HasLeft"].ToString();
		// A true HasLeft selects item 1, and anything else selects item 0. The list must have at
		// least two items.
		if (ishasleft == "True")
		{
			ddlhasleft.Items[1].Selected = true;
		}
		else
		{
			ddlhasleft.Items[0].Selected = true;
		}
		// The bool prints as "True" or "False", and btnAdd_Click parses that text back with
		// bool.Parse.
		tbisagentrecom.Text = dr["IsAgentRecom"].ToString();
		tbjiaju.Text = dr["JiaJu"].ToString();
		tbjiaotong.Text = dr["JiaoTong"].ToString();
		tbfloors.Text = dr["Floors"].ToString();
		tbtopfloors.Text = dr["TopFloors"].ToString();
		tbavaidate.Text = dr["AvaiDate"].ToString();
		tbdetails.Text = dr["Details"].ToString();
		
		string ishasthing;
		ishasthing = dr["IsSelled"].ToString();
		if (ishasthing == "True")
			cbisselled.Checked = true;
		else
			cbisselled.Checked = false;
		
		// The date is shown as text and is parsed back with DateTime.Parse when saving.
		tbDate.Text = dr["AddDate"].ToString();
		string isaudited;
		isaudited = dr["IsAudited"].ToString();
		if (isaudited == "True")
			cbisaudited.Checked = true;
		else
			cbisaudited.Checked = false;
		
		tbclick.Text = dr["Clicked"].ToString();
		tbbpic.Text = dr["BPic"].ToString();
		tbspic.Text = dr["SPic"].ToString();
		    
		// The reader is closed once every field has been copied into the controls.
		dr.Close();
		dr.Dispose();
	}

	// 修改出售信息
	private bool Update(SellObject obj)
	{
		return (SellProvider.Update(obj));
	}

	#region Page button events have been created 
	protected void btnAdd_Click(object sender, System.EventArgs e)
	{
		SellObject sell;
		sell = new SellObject();
		// Without SellID the click does nothing at all.
		if (Request.QueryString["SellID"] != null)
		{
			long rentid;
			rentid = Int64.Parse(Request.QueryString["SellID"].ToString());

			sell.SellID = rentid;
			sell.NUMBER = lblnumber.Text.Trim();
			// The user id comes back from the hyperlink text that LoadQuery set, kept in view
			// state.
			sell.UserID = Int64.Parse(hluserid.Text.Trim());
			sell.RegionID = Int32.Parse(ddlregion.SelectedValue);
			sell.AreaID = Int32.Parse(ddlarea.SelectedValue);
			sell.TITLE = tbtitle.Text.Trim();
			sell.HuXing = tbhuxing.Text.Trim();
			sell.LeiXing = tbleixing.Text;
			sell.QuarterName = tbquartername.Text;
			sell.Address = tbaddress.Text;
			sell.HouseSize = tbsize.Text;
			// float.Parse and the Int32.Parse calls below throw on empty or non-numeric text, and
			// the save is then never attempted.
			sell.SellPrice = float.Parse(tbrentprice.Text);
			sell.UserIP = tbuserip.Text;
			sell.FangWei = tbfanwei.Text;
			sell.HouseAge = tbage.Text;
			sell.FCZ = tbfcz.Text;
			sell.IsAgentRecom = bool.Parse(tbisagentrecom.Text);
			
			// This mirrors the inverted load, so a checked box means IsAbsoPrice is false.
			if (cbisabso.Checked)
				sell.IsAbsoPrice = false;
			else
				sell.IsAbsoPrice = true;					
			
			sell.PayType = tbpaytype.Text;
			sell.ZhuangXiu = tbzhuangxiu.Text;
						
			// Item 0 selected means HasLeft is false, matching how LoadQuery chose the item.
			if (ddlhasleft.Items[0].Selected)
				sell.HasLeft = false;
			else
				sell.HasLeft = true;
			
			sell.JiaJu = tbjiaju.Text;
			sell.JiaoTong = tbjiaotong.Text;
			sell.Floors = tbfloors.Text;
			sell.TopFloors = Int32.Parse(tbtopfloors.Text);
			sell.AvaiDate = Int32.Parse(tbavaidate.Text);
			sell.Details = tbdetails.Text;
			
			if (cbisselled.Checked)
				sell.IsSelled = true;
			else
				sell.IsSelled = false;
			
			sell.AddDate = DateTime.Parse(tbDate.Text);
		
			if (cbisaudited.Checked)
				sell.IsAudited = true;
			else
				sell.IsAudited = false;
		
			sell.Clicked = Int32.Parse(tbclick.Text);
			sell.BPic = tbbpic.Text;
			sell.SPic = tbspic.Text;
			// Every save writes IsTop and IsRecom as false with empty end dates. These values are
			// not read from the loaded record.
			sell.IsTop = false;
			sell.IsTopEndDate = "";
			sell.IsRecom = false;
			sell.IsRecomEndDate = "";
			
			if (this.Update(sell))
			{
				// The same value 3 goes to the message and to the redirect to SellInfo.aspx. On
				// failure the page stays put with an error message.
				lblMsg.Text = Common.UpdateMsg(true) + "," + Common.AutoRedirectMsg(3);
				Common.RedirectPage("SellInfo.aspx",3);
			}
			else
			{
				lblMsg.Text = Common.UpdateMsg(false);
			}
		}
	}

	protected void btnCancel_Click(object sender, System.EventArgs e)
	{
		Response.Redirect("SellInfo.aspx");
	}
	#endregion
}
