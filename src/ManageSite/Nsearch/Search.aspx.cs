/*
 * Admin page that, after a login check, takes a site address, strips any leading slashes, stores
 * it in siteurl and shows the result panel. GetNum does a blocking GET to the query prefix joined
 * with the site address, then cuts a number out of the reply. The text it returns is whatever lies
 * between a start and end marker pair picked by caseNum, or "0" on any miss.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using MSXML2;
using EvreTix.BLL;

public partial class ManageSite_Nsearch_Search : System.Web.UI.Page
{
    public string siteurl = "";

    protected void Page_Load(object sender, EventArgs e)
    {
        B_Admin bll = new B_Admin();
        // Runs on every request, postbacks included, so the click handler never runs without the
        // login check.
        bll.CheckIsLogin();
    }

    protected void submit_Click(object sender, EventArgs e)
    {
        showResult.Visible = true;
        if (txtSiteUrl.Text.StartsWith("/"))
        {
            // TrimStart removes every leading slash, e.g. "//example.com" becomes "example.com".
            siteurl = txtSiteUrl.Text.TrimStart('/');
        }
        else
        {
            siteurl = txtSiteUrl.Text;
        }
    }

    /// <summary>
    /// The third parameter is appended directly to the query prefix, with no encoding.
    /// </summary>
    public string GetNum(int caseNum, string sousuo, string siteUrl)
    {
        string re = "0";
        XMLHTTP xmlhttp = new XMLHTTP();
        xmlhttp.open("GET", sousuo + siteUrl, false, null, null);
        xmlhttp.setRequestHeader("Content-Type", "text/xml");
        xmlhttp.setRequestHeader("Content-Type", "utf-8");
        xmlhttp.setRequestHeader("CONTENT-TYPE", "application/x-www-form-urlencoded");

        try
        {
            // Send errors are swallowed; a failed request then fails the readyState/status test
            // below, and the method returns "0".
            xmlhttp.send("");
        }
        catch (Exception)
        {
        }

        if (xmlhttp.readyState == 4 && xmlhttp.status == 200 && !string.IsNullOrEmpty(xmlhttp.responseText))
        {
            string html = xmlhttp.responseText;
            // Defaults kept when caseNum is not 1 to 5, so an unmatched caseNum only yields a
            // number if the page holds these exact strings.
            string sTemp = "{test{test}}";
            string eTemp = "{crystal{crystal}}";
            string sStart;
            string[] sArr;
            string sEnd;
            string[] eArr;
            switch (caseNum)
            {
                case 1:
                    sTemp = "找到相关网页";
                    eTemp = "篇，用时";
                    break;

                case 2:
                    // Case 2 picks its markers by whether the query prefix is a link query ending
                    // in "link%3A".
                    if (sousuo.EndsWith("link%3A"))
                    {
                        sTemp = "约有 <b>";
                        eTemp = "</b> 条链接到 ";
                    }
                    else
                    {
                        sTemp = "从 <b>" + siteUrl + "</b> 获得大约 <b>";
                        eTemp = "</b> 条查询结果";
                    }
                    break;

                case 3:
                    if (sousuo.IndexOf("bwm=i") > -1)
                    {
                        sTemp = "<em>链向该地址的网页： 共 <strong>";
                        eTemp = "</strong> 条";
                    }
                    else
                    {
                        sTemp = "被收录的网页： 共 <strong>";
                        eTemp = "</strong> 条  当前";
                    }
                    break;

                case 4:
                    sTemp = "<span>找到 ";
                    eTemp = " <!--resultbarnum:";
                    break;

                case 5:
                    sTemp = "条结果，共";
                    eTemp = "条</span>";
                    break;
            }

            if ((html.IndexOf(sTemp) > -1) && (html.IndexOf(eTemp) > -1))
            {
                // Example: html "x[S]1,230[E]y" gives sArr[1] "1,230[E]y", then eArr[0] "1,230",
                // returned as text with any separators kept.
                sArr = html.Split(new string[] { sTemp }, StringSplitOptions.None);
                sStart = sArr[1];
                eArr = sStart.Split(new string[] { eTemp }, StringSplitOptions.None);
                sEnd = eArr[1];
                re = eArr[0];
            }
        }

        // Ends the request object before returning, on both the match and miss paths.
        xmlhttp.abort();
        return re;
    }
}
