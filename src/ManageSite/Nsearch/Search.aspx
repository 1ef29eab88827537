<%@ Page Language="C#" CodeFile="Search.aspx.cs" Inherits="ManageSite_Nsearch_Search" %>
<form runat="server">
网址：<asp:TextBox ID="txtSiteUrl" runat="server" />
<asp:Button ID="submit" runat="server" Text="查询" OnClick="submit_Click" />
<div id="showResult" runat="server" visible="false">
<p><%= siteurl %></p>
<table>
<tr><th></th><th>百度</th><th>谷歌</th><th>雅虎</th><th>搜狗</th><th>必应</th></tr>
<tr><th>收录</th>
<td><%=GetNum(1, "http://www.baidu.com/s?wd=site%3A", siteurl)%></td>
<td><%=GetNum(2, "http://www.google.cn/search?hl=zh-CN&q=site%3A", siteurl)%></td>
<td><%=GetNum(3, "http://sitemap.cn.yahoo.com/search?bwm=p&p=", siteurl)%></td>
<td><%=GetNum(4, "http://www.sogou.com/web?query=site%3A", siteurl)%></td>
<td><%=GetNum(5, "http://cn.bing.com/search?q=site%3A", siteurl)%></td></tr>
<tr><th>反向链接</th>
<td><%=GetNum(1, "http://www.baidu.com/s?wd=domain%3A", siteurl)%></td>
<td><%=GetNum(2, "http://www.google.cn/search?hl=zh-CN&q=link%3A", siteurl)%></td>
<td><%=GetNum(3, "http://sitemap.cn.yahoo.com/search?bwm=i&p=", siteurl)%></td>
<td><%=GetNum(4, "http://www.sogou.com/web?query=link%3A", siteurl)%></td>
<td><%=GetNum(5, "http://cn.bing.com/search?q=link%3A", siteurl)%></td></tr>
</table>
</div>
</form>
