/*
 * Admin page that checks login on load; its button copies the entered site text unchanged into
 * site and reveals the result panel.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using EvreTix.BLL;

public partial class ManageSite_Nsearch_alexaRank : System.Web.UI.Page
{
    public string site = "";
    protected void Page_Load(object sender, EventArgs e)
    {
        B_Admin bll = new B_Admin();
        bll.CheckIsLogin();
    }

    protected void Button1_Click(object sender, EventArgs e)
    {
        showResult.Visible = true;
        site = SiteUrl.Text;
    }
}
