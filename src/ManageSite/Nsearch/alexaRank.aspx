<%@ Page Language="C#" CodeFile="alexaRank.aspx.cs" Inherits="ManageSite_Nsearch_alexaRank" %>
<form runat="server">
网址：<asp:TextBox ID="SiteUrl" runat="server" />
<asp:Button ID="Button1" runat="server" Text="查询" OnClick="Button1_Click" />
<div id="showResult" runat="server" visible="false">
<img src="http://traffic.alexa.com/graph?w=400&amp;h=220&amp;r=6m&amp;y=t&amp;u=<%= site %>" />
<a href="http://www.alexa.com/siteinfo/<%= site %>">Alexa 排名</a>
</div>
</form>
