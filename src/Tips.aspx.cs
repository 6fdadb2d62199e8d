/*
 * Renders a result page chosen by the flag query value. LoadData switches on the flag, builds an
 * HTML message in Msg and, in many cases, schedules a redirect through Common.RedirectPage. Any
 * return target taken from the from query value first passes through SafeFromUrl. SafeFromUrl
 * keeps the target only if it is local, or an absolute http or https URL on the current host, and
 * otherwise substitutes a fixed fallback. FromHref adds HTML attribute encoding on top of that
 * check for links written inside double quotes. Page_Load builds the message only on the first
 * request.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class Tips : System.Web.UI.Page
{
    /// <summary>
    /// Holds HTML markup, not plain text, because LoadData concatenates anchor tags and line breaks
    /// into it. It stays empty when flag is missing or matches no case. It also stays empty in the
    /// replysucc and post-edit cases when their required query values are absent.
    /// </summary>
    public string Msg = "";

    /// <summary>
    /// Runs LoadData only when IsPostBack is false, so on a postback Msg keeps its empty initial
    /// value.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            LoadData();
        }
    }


    /// <summary>
    /// Returns url when it may serve as a return target and fallback otherwise. A single control
    /// character anywhere, such as a tab or newline, rejects the whole value before any other test.
    /// Next, whatever Common.IsLocalUrl accepts passes unchanged. Failing that, the value must
    /// parse as an absolute http or https URI whose host equals the current request's host,
    /// compared without case. The original string is returned, not a normalized URI.
    /// </summary>
    private string SafeFromUrl(string url, string fallback)
    {
        Uri uri;
        // url must not be null, because iterating a null string throws; every caller checks that
        // the from value exists first.
        foreach (char c in url)
        {
            if (char.IsControl(c))
                return fallback;
        }
        if (Common.IsLocalUrl(url))
            return url;
        // Example: with the request on host H, an absolute https URL on H returns unchanged. An
        // http URL on another host returns fallback, and so does an ftp URL on H. A relative path
        // that Common.IsLocalUrl rejects fails TryCreate with UriKind.Absolute and also returns
        // fallback.
        if (Uri.TryCreate(url, UriKind.Absolute, out uri) && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps) && string.Equals(uri.Host, Request.Url.Host, StringComparison.OrdinalIgnoreCase))
            return url;
        return fallback;
    }

    /// <summary>
    /// Builds the href for the back links. The from value is vetted by SafeFromUrl with
    /// history.back() script as fallback, then attribute-encoded so quotes and ampersands cannot
    /// end the double-quoted href. Callers must confirm that from is present, since ToString on a
    /// missing value throws.
    /// </summary>
    private string FromHref()
    {
        return HttpUtility.HtmlAttributeEncode(SafeFromUrl(Request.QueryString["from"].ToString(), "javascript:history.back();"));
    }

    /// <summary>
    /// Maps each known flag to a message and, where needed, a delayed redirect. A missing or
    /// unrecognized flag leaves Msg empty and schedules nothing. Any from value is run through
    /// SafeFromUrl or FromHref before it is used as a target or link.
    /// </summary>
    private void LoadData()
    {
        if (Request.QueryString["flag"] != null)
        {
            string flag = Request.QueryString["flag"].ToString();
            if (flag != null)
            {
                // The match is exact and case-sensitive, so a flag that differs only in letter
                // case matches no case.
                switch (flag)
                {
                    #region 消息发送

                    // A vetted from value becomes the target with the value 3. Without a from
                    // value, the agent home page is used with the value 1 instead.
                    case "addmsgsucc":
                        Msg = "消息发送成功，";
                        // Common.AutoRedirectMsg(3) appends notice text built from the value 3,
                        // the same number passed with the from target.
                        Msg += Common.AutoRedirectMsg(3);
                        if (Request.QueryString["from"] != null)
                        {
                            Common.RedirectPage(SafeFromUrl(Request.QueryString["from"].ToString(), FormatUrl.AgentHomeUrl()), 3);
                        }
                        else
                        {
                            Common.RedirectPage(FormatUrl.AgentHomeUrl(), 1);
                        }
                        break;
                    case "addmsgfail":
                        Msg = "系统错误，消息发送失败";
                        // Passes history.back() script as the target instead of a page address.
                        Common.RedirectPage("javascript:history.back();", 1);
                        break;
                    case "nologin":
                        Msg = "您还未登录或登录已超时，请重新登录";
                        Common.RedirectPage(FormatUrl.LoginUrl(), 3);
                        break;
                    #endregion
                    #region 用户登录
                    // A from value naming UserLogin.aspx is replaced by the user center, so a
                    // successful login does not land back on the login form. Any other from value
                    // is vetted, with the home page as fallback.
                    case "ls":
                        Msg = "登录成功，１秒钟后自动返回";
                        if (Request.QueryString["from"] != null)
                        {
                            if (Request.QueryString["from"].ToString().Contains("UserLogin.aspx"))
                            {
                                Common.RedirectPage(FormatUrl.MyUCenter(), 1);
                            }
                            else
                            {
                                Common.RedirectPage(SafeFromUrl(Request.QueryString["from"].ToString(), FormatUrl.HomeUrl()), 1);
                            }
                        }
                        else
                        {
                            Common.RedirectPage(FormatUrl.HomeUrl(), 1);
                        }
                        break;
                    // No redirect is scheduled, so the visitor picks a link. The back link appears
                    // only when from was supplied, since FromHref needs it.
                    case "lerror":
                        Msg = "登录失败，";
                        Msg += "请选择操作<br>";
                        if (Request.QueryString["from"] != null)
                        {
                            Msg += "<a href=\"" + FromHref() + "\">返回上一页</a>";
                        }
                        Msg += "<a href=" + FormatUrl.LoginUrl() + ">回到登录页面</a>";
                        break;
                    #endregion
                    #region 信息发布
                    // When Common.GetIsAuditedInfo returns exactly "yes", the first sentence says
                    // the listing awaits review; any other value gives the congratulation text.
                    // The pssu and prsu cases then add links and schedule no redirect.
                    case "pssu":
                        if (Common.GetIsAuditedInfo() == "yes")
                        {
                            Msg = "您的出售信息发布成功,请等待审核<br>";
                        }
                        else
                        {
                            Msg = "恭喜，您的出售信息发布成功,您可以<br>";
                        }
                        Msg += "<div style=text-align:left;>";
                        Msg += " - <a href=mysells.aspx>置顶房源</a><br> - <a href=mysells.aspx>设置为十万火急房源</a><br>";
                        Msg += "- <a href=" + FormatUrl.AddSellUrl() + ">继续发布</a><br>";
                        Msg += "- <a href=" + Common.GetSiteUrl() + ">回到首页</a>";
                        Msg += "</div>";
                        break;
                    case "prsu":
                        if (Common.GetIsAuditedInfo() == "yes")
                        {
                            Msg = "您的出租信息发布成功,请等待审核<br>";
                        }
                        else
                        {
                            Msg = "恭喜，您的出租信息发布成功<br>";
                        }
                        Msg += "<div style=text-align:left;>";
                        Msg += " - <a href=myrents.aspx>置顶房源</a><br> - <a href=myrents.aspx>设置为十万火急房源</a><br>";
                        Msg += "- <a href=" + FormatUrl.AddRentUrl() + ">继续发布</a><br>";
                        Msg += "- <a href=" + Common.GetSiteUrl() + ">回到首页</a>";
                        Msg += "</div>";
                        break;
                    // The anonymous variants (prsu_anon, pssu_anon, pqsu_non, pzsu_anon) share one
                    // shape. Each has the review-dependent sentence, a note that edits need the
                    // administrator, and an automatic return to the site root with the value 3.
                    case "prsu_anon":
                        if (Common.GetIsAuditedInfo() == "yes")
                        {
                            Msg = "您的出租信息发布成功，请等待审核<br>您选择不注册直接发布信息，如需修改请联系管理员,";
                        }
                        else
                        {
                            Msg = "恭喜，您的出租信息发布成功，您选择不注册直接发布信息，如需修改请联系管理员,";
                        }
                        Msg += Common.AutoRedirectMsg(3);
                        Common.RedirectPage(Common.GetSiteUrl(), 3);
                        break;
                    case "pssu_anon":
                        if (Common.GetIsAuditedInfo() == "yes")
                        {
                            Msg = "您的出售信息发布成功，请等待审核<br>您选择不注册直接发布信息，如需修改请联系管理员,";
                        }
                        else
                        {
                            Msg = "恭喜，您的出售信息发布成功，您选择不注册直接发布信息，如需修改请联系管理员,";
                        }
                        Msg += Common.AutoRedirectMsg(3);
                        Common.RedirectPage(Common.GetSiteUrl(), 3);
                        break;
                    case "pqsu_non":
                        if (Common.GetIsAuditedInfo() == "yes")
                        {
                            Msg = "您的求购信息发布成功，请等待审核<br>您选择不注册直接发布信息，如需修改请联系管理员,";
                        }
                        else
                        {
                            Msg = "恭喜，您的求购信息发布成功<br>您选择不注册直接发布信息，如需修改请联系管理员,";
                        }
                        Msg += Common.AutoRedirectMsg(3);
                        Common.RedirectPage(Common.GetSiteUrl(), 3);
                        break;
                    // Signed-in buy and rent-wanted posts return to the matching agent center page
                    // instead of the site root.
                    case "pqsu":
                        if (Common.GetIsAuditedInfo() == "yes")
                        {
                            Msg = "您的求购信息发布成功,请等待审核<br>";
                        }
                        else
                        {
                            Msg = "恭喜，您的求购信息发布成功，";
                        }
                        Msg += Common.AutoRedirectMsg(3);
                        Common.RedirectPage(FormatUrl.MyAgentCenterBuy(), 3);
                        break;
                    case "pzsu":
                        if (Common.GetIsAuditedInfo() == "yes")
                        {
                            Msg = "您的求租信息发布成功,请等待审核<br>";
                        }
                        else
                        {
                            Msg = "恭喜，您的求租信息发布成功，";
                        }
                        Msg += Common.AutoRedirectMsg(3);
                        Common.RedirectPage(FormatUrl.MyAgentCenterQiuZu(), 3);
                        break;
                    case "pzsu_anon":
                        if (Common.GetIsAuditedInfo() == "yes")
                        {
                            Msg = "您的求租信息发布成功,请等待审核<br>您选择不注册直接发布信息，如需修改请联系管理员,";
                        }
                        else
                        {
                            Msg = "恭喜，您的求租信息发布成功，您选择不注册直接发布信息，如需修改请联系管理员,";

                        }
                        Msg += Common.AutoRedirectMsg(3);
                        Common.RedirectPage(Common.GetSiteUrl(), 3);
                        break;
                    // The four update cases ignore the review setting, and each returns to the
                    // agent center list for its own listing type.
                    case "uqsu":
                        Msg = "恭喜，您的求购信息修改成功，";
                        Msg += Common.AutoRedirectMsg(3);
                        Common.RedirectPage(FormatUrl.MyAgentCenterBuy(), 3);
                        break;
                    case "uzsu":
                        Msg = "恭喜，您的求租信息修改成功，";
                        Msg += Common.AutoRedirectMsg(3);
                        Common.RedirectPage(FormatUrl.MyAgentCenterQiuZu(), 3);
                        break;
                    case "ursu":
                        Msg = "恭喜，您的出租信息修改成功，";
                        Msg += Common.AutoRedirectMsg(3);
                        Common.RedirectPage(FormatUrl.MyAgentCenterRent(), 3);
                        break;
                    case "ussu":
                        Msg = "恭喜，您的出售信息修改成功，";
                        Msg += Common.AutoRedirectMsg(3);
                        Common.RedirectPage(FormatUrl.MyAgentCenterSell(), 3);
                        break;
                    #endregion
                    #region 已登录处理
                    // haslogin and the four registration results only offer links and schedule no
                    // redirect.
                    case "haslogin":
                        Msg = "您已经登录了，请选择操作：<br>";
                        Msg += "<a href=" + FormatUrl.MyUCenter() + ">进入管理中心</a>&nbsp;";
                        Msg += "<a href=pub.aspx>发布信息</a>&nbsp;";
                        Msg += "<a href=" + FormatUrl.HomeUrl() + ">返回首页</a>&nbsp;";
                        break;
                    #endregion
                    #region 取回密码
                    // gps returns to the home page; gpf returns to the password retrieval page so
                    // the visitor can try again.
                    case "gps":
                        Msg = "您的密码已发送到您的邮箱，请查收，";
                        Msg += Common.AutoRedirectMsg(3);
                        Common.RedirectPage(FormatUrl.HomeUrl(), 3);
                        break;
                    case "gpf":
                        Msg = "很抱歉，输入错误，密码取回失败，";
                        Msg += Common.AutoRedirectMsg(3);
                        Common.RedirectPage(FormatUrl.GetPwdUrl(), 3);
                        break;
                    #endregion
                    #region 用户注册
                    case "regsucc":
                        Msg = "恭喜您，注册成功，请选择操作<br>";
                        Msg += "<a href=" + FormatUrl.MyUCenter() + ">进入管理中心</a>&nbsp;";
                        Msg += "<a href=pub.aspx>发布信息</a>&nbsp;";
                        Msg += "<a href=" + FormatUrl.HomeUrl() + ">返回首页</a>&nbsp;";
                        break;
                    case "regfail":
                        Msg = "很抱歉，系统错误，注册失败,请选择操作<br>";
                        Msg += "<a href=" + FormatUrl.GetFeedBackUrl() + ">给网站留言报告</a>&nbsp;";
                        Msg += "<a href=" + FormatUrl.HomeUrl() + ">返回首页</a>&nbsp;";
                        break;
                    case "lfromreg":
                        Msg = "您已经注册过并登录了,请选择操作<br>";
                        Msg += "<a href=logout.aspx>退出登录</a>&nbsp;";
                        Msg += "<a href=" + FormatUrl.MyUCenter() + ">进入管理中心</a>&nbsp;";
                        Msg += "<a href=" + FormatUrl.HomeUrl() + ">返回首页</a>&nbsp;";
                        break;
                    case "regshopfail":
                        Msg = "您已注册成功，但网店开通失败,请选择操作<br>";
                        Msg += "<a href=" + FormatUrl.GetFeedBackUrl() + ">给网站留言报告</a>&nbsp;";
                        Msg += "<a href=" + FormatUrl.HomeUrl() + ">返回首页</a>&nbsp;";
                        break;
                    #endregion
                    #region 委托信息发布
                    // Both delegation results pass history.back() script as the redirect target;
                    // the failure case also lists explicit links.
                    case "addwtsucc":
                        Msg = "恭喜，您的委托信息已提交，我会尽快与您联系，<br>";
                        Common.RedirectPage("javascript:history.back();", 3);
                        break;
                    case "addwtfail":
                        Msg = "很抱歉，委托提交失败，请选择操作<br>";
                        Msg += "<a href=" + FormatUrl.GetFeedBackUrl() + ">给网站留言报告</a>&nbsp;";
                        Msg += "<a href=javascript:history.back();>返回上一页</a>&nbsp;";
                        Msg += "<a href=" + FormatUrl.HomeUrl() + ">返回首页</a>&nbsp;";
                        Common.RedirectPage("javascript:history.back();", 3);
                        break;
                    #endregion
                    #region 会员权限，发布相关计数
                    // These two refusals only offer links and schedule nothing.
                    case "nopqz":
                        Msg = "您是中介会员，不能发布求租信息，请选择操作<br>";
                        Msg += "<a href=" + FormatUrl.MyUCenter() + ">进入管理中心</a>&nbsp;";
                        Msg += "<a href=" + FormatUrl.HomeUrl() + ">返回首页</a>&nbsp;";
                        break;
                    case "nopqg":
                        Msg = "您是中介会员，不能发布求购信息，请选择操作<br>";
                        Msg += "<a href=" + FormatUrl.MyUCenter() + ">进入管理中心</a>&nbsp;";
                        Msg += "<a href=" + FormatUrl.HomeUrl() + ">返回首页</a>&nbsp;";
                        break;
                    #endregion
                    #region 问答回复
                    // Unlike the message-sent case, no redirect is scheduled when from is absent,
                    // although the auto-redirect notice is still appended.
                    case "aarsu":
                        Msg = "恭喜，回复成功，";
                        Msg += Common.AutoRedirectMsg(3);
                        if (Request.QueryString["from"] != null)
                        {
                            Common.RedirectPage(SafeFromUrl(Request.QueryString["from"].ToString(), FormatUrl.HomeUrl()), 3);
                        }
                        break;
                    case "aarfai":
                        Msg = "很抱歉,系统错误，回复失败，";
                        Msg += "请选择操作<br>";
                        Msg += "<a href=" + FormatUrl.GetFeedBackUrl() + ">给网站留言报告</a>&nbsp;";
                        if (Request.QueryString["from"] != null)
                        {
                            Msg += "<a href=\"" + FromHref() + "\">返回上一页</a>";
                        }
                        break;
                    #endregion
                    #region 问答提问
                    // Clears the PostTitle and PostContent session entries once the question is
                    // accepted; the failure case below leaves them in place. The redirect target
                    // has the #dlnew fragment appended.
                    case "aasucc":
                        Session["PostTitle"] = null;
                        Session["PostContent"] = null;
                        Msg = "恭喜，您的提问已提交，请等待能人解答，";
                        Msg += Common.AutoRedirectMsg(3);
                        Common.RedirectPage(FormatUrl.AskHomeUrl() + "#dlnew", 3);
                        break;
                    case "aafail":
                        Msg = "很抱歉,系统错误，您的提问提交失败，";
                        Msg += "请选择操作<br>";
                        Msg += "<a href=" + FormatUrl.GetFeedBackUrl() + ">给网站留言报告</a>&nbsp;";
                        if (Request.QueryString["from"] != null)
                        {
                            Msg += "<a href=\"" + FromHref() + "\">返回上一页</a>";
                        }
                        break;
                    #endregion
                    #region 租房评论
                    // Comment results for rentals, second-hand sales and buildings share one
                    // pattern, and none of them redirects. Success adds an optional vetted back
                    // link and a list link. Failure adds a feedback link and the optional back
                    // link.
                    case "arcsuc":
                        Msg = "您的评论已提交，请选择操作<br>";
                        if (Request.QueryString["from"] != null)
                        {
                            Msg += "<a href=\"" + FromHref() + "\">返回上一页</a>";
                        }
                        Msg += " <a href=" + FormatUrl.RentHomeUrl() + ">回到租房列表</a>";
                        break;
                    case "arcfa":
                        Msg = "很抱歉,系统错误，您的评论提交失败，";
                        Msg += "请选择操作<br>";
                        Msg += "<a href=" + FormatUrl.GetFeedBackUrl() + ">给网站留言报告</a>&nbsp;";
                        if (Request.QueryString["from"] != null)
                        {
                            Msg += "<a href=\"" + FromHref() + "\">返回上一页</a>";
                        }
                        break;
                    #endregion
                    #region 二手房评论
                    case "ascsuc":
                        Msg = "您的评论已提交，请选择操作<br>";
                        if (Request.QueryString["from"] != null)
                        {
                            Msg += "<a href=\"" + FromHref() + "\">返回上一页</a>";
                        }
                        Msg += " <a href=" + FormatUrl.SellHomeUrl() + ">回到二手房列表</a>";
                        break;
                    case "ascfai":
                        Msg = "很抱歉,系统错误，您的评论提交失败，";
                        Msg += "请选择操作<br>";
                        Msg += "<a href=" + FormatUrl.GetFeedBackUrl() + ">给网站留言报告</a>&nbsp;";
                        if (Request.QueryString["from"] != null)
                        {
                            Msg += "<a href=\"" + FromHref() + "\">返回上一页</a>";
                        }
                        break;
                    #endregion
                    #region 楼盘完善
                    // Results for added building details link only to the building home and the
                    // site home, with no redirect.
                    case "ahpicsu":
                        Msg = "添加成功，非常感谢您对该楼盘的完善，请选择操作<br>";
                        Msg += "<a href=" + FormatUrl.LouPanHomeUrl() + ">楼盘首页</a>&nbsp;";
                        Msg += "<a href=" + FormatUrl.HomeUrl() + ">网站首页</a>&nbsp;";
                        break;
                    case "ahpicfai":
                        Msg = "很抱歉,系统错误，提交失败，";
                        Msg += "请选择操作<br>";
                        Msg += "<a href=" + FormatUrl.GetFeedBackUrl() + ">给网站留言报告</a>&nbsp;";
                        Msg += " <a href=" + FormatUrl.LouPanHomeUrl() + ">楼盘首页</a>";
                        Msg += " <a href=" + FormatUrl.HomeUrl() + ">网站首页</a>";
                        break;
                    #endregion
                    #region 楼盘评论
                    case "ahcsuc":
                        Msg = "您的评论已提交，请选择操作<br>";
                        if (Request.QueryString["from"] != null)
                        {
                            Msg += "<a href=\"" + FromHref() + "\">返回上一页</a>";
                        }
                        Msg += " <a href=" + FormatUrl.LouPanHomeUrl() + ">回到楼盘首页</a>";
                        break;
                    case "ahcfail":
                        Msg = "很抱歉,系统错误，您的评论提交失败，";
                        Msg += "请选择操作<br>";
                        Msg += "<a href=" + FormatUrl.GetFeedBackUrl() + ">给网站留言报告</a>&nbsp;";
                        if (Request.QueryString["from"] != null)
                        {
                            Msg += "<a href=\"" + FromHref() + "\">返回上一页</a>";
                        }
                        break;
                    #endregion

                    #region 留言板
                    case "afbs":
                        Msg = "您的留言已提交，请选择操作<br>";
                        Msg += " <a href=" + FormatUrl.HomeUrl() + ">回到网站首页</a>";
                        break;
                    #endregion
                    #region 置顶功能，推广服务
                    // Both limit cases link to MyCenter_BeVIP.aspx as a relative address, so it
                    // resolves against this page's directory.
                    case "maxsellcounts":
                        Msg = "您可发布的出售信息数量已达到系统规定数量，请选择操作<br>";
                        Msg += "<a href=MyCenter_BeVIP.aspx>升级为金牌会员</a> ";
                        Msg += " <a href=" + FormatUrl.HomeUrl() + ">回到网站首页</a>";
                        break;
                    case "maxrentcounts":
                        Msg = "您可发布的出租信息数量已达到系统规定数量，请选择操作<br>";
                        Msg += "<a href=MyCenter_BeVIP.aspx>升级为金牌会员</a> ";
                        Msg += " <a href=" + FormatUrl.HomeUrl() + ">回到网站首页</a>";
                        break;
                    case "tglpsucc":
                        Msg = "您的信息已提交，请等待工作人员与您联系<br>";
                        // The back link uses history.go(-1) script, and no redirect is scheduled.
                        Msg += "<a href=javascript:history.go(-1)>返回上一页</a> ";
                        break;
                    #endregion
                    #region 论坛信息
                    case "replyfail":
                        Msg = "回复失败，请联系管理员<br>";
                        Msg += "<a href=" + FormatUrl.GetFeedBackUrl() + ">点击这里给我们报告错误，谢谢</a>";
                        Msg += "<br><a href=javascript:go(-1);>返回上一页</a>";
                        break;
                    case "replysucc":
                        // Both bid and isa are required; without either, Msg stays empty and
                        // nothing redirects. Only the exact text "False" in isa selects the
                        // awaiting-review message, so "false" gives the plain success text. The
                        // same post address serves as the link and as the target with the value 3.
                        if (Request.QueryString["bid"] != null && Request.QueryString["isa"] != null)
                        {
                            string bid = Request.QueryString["bid"].ToString();
                            string isa = Request.QueryString["isa"].ToString();
                            if (isa == "False")
                            {
                                Msg = "回复成功，请等待审核才会显示您的回复。<br>";
                            }
                            else
                            {
                                Msg = "回复成功。";
                            }
                            Msg += "<a href=" + FormatUrl.BBSContentUrl(bid) + ">返回上一页</a>";
                            Common.RedirectPage(FormatUrl.BBSContentUrl(bid), 3);
                        }
                        break;
                    case "bbspostsucc":
                        // Only aud equal to "t" selects the review notice; a missing or different
                        // value gives the plain success text. Either way, the forum default page
                        // is both linked and targeted.
                        if (Request.QueryString["aud"] != null && Request.QueryString["aud"].ToString() == "t")
                        {
                            Msg = "发表成功，请等待审核才会显示您的贴子.<br>";
                        }
                        else
                        {
                            Msg = "贴子发表成功<br>";
                        }
                        Msg += "<br><a href=" + FormatUrl.BBSDefaultUrl() + ">返回论坛</a>";
                        Common.RedirectPage(FormatUrl.BBSDefaultUrl(), 3);
                        break;
                    // Both edit results require bid and send the visitor to that post with the
                    // value 3, differing only in their text.
                    case "updatepostsucc":
                        if (Request.QueryString["bid"] != null)
                        {
                            Msg = "贴子编辑成功 ";
                            Msg += "<a href=" + FormatUrl.BBSContentUrl(Request.QueryString["bid"].ToString()) + ">查看贴子</a>";
                            Msg += " <a href=" + FormatUrl.MyUCenter() + ">返回管理中心</a>";
                            Common.RedirectPage(FormatUrl.BBSContentUrl(Request.QueryString["bid"].ToString()), 3);
                        }
                        break;
                    case "updatepostfail":
                        if (Request.QueryString["bid"] != null)
                        {
                            Msg = "贴子编辑失败，请到论坛报告错误给我们，谢谢！<br> ";
                            Msg += "<a href=" + FormatUrl.BBSContentUrl(Request.QueryString["bid"].ToString()) + ">查看贴子</a>";
                            Msg += " <a href=" + FormatUrl.MyUCenter() + ">返回管理中心</a>";
                            Common.RedirectPage(FormatUrl.BBSContentUrl(Request.QueryString["bid"].ToString()), 3);
                        }
                        break;
                    // The two score cases use the longer value 8 before going to users_order.aspx.
                    // The second case inserts the per-view cost from Common.GetRecomAgentScore
                    // into the text.
                    case "noscoreofviewwt":
                        Msg = "您的积分为0,不能查看用户委托,请充值<br>";
                        Msg += "<a href=users_order.aspx>点击此处充值</a> ";
                        Msg += "<a href=mywt.aspx>返回委托列表</a>";
                        Common.RedirectPage("users_order.aspx", 8);
                        break;
                    case "noengscoreofviewwt":
                        Msg = "您的积分不足,不能查看用户委托,查看一条委托信息需要 " + Common.GetRecomAgentScore() + " 个积分<br>";
                        Msg += "<a href=users_order.aspx>点击此处充值</a> ";
                        Msg += "<a href=mywt.aspx>返回委托列表</a>";
                        Common.RedirectPage("users_order.aspx", 8);
                        break;
                    // A closed forum returns to the site root with the value 5.
                    case "bbsclosed":
                        Msg = "论坛暂时关闭中!";
                        Common.RedirectPage(Common.GetSiteUrl(), 5);
                        break;
                    #endregion
                }
            }
        }
    }

}
