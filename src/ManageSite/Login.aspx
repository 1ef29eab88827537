<%@ Page Language="C#" %>
<script runat="server">
    protected void Login1_Authenticate(object sender, AuthenticateEventArgs e)
    {
        e.Authenticated = FormsAuthentication.Authenticate(Login1.UserName, Login1.Password);
    }
</script>
<form runat="server">
<asp:Login ID="Login1" runat="server" OnAuthenticate="Login1_Authenticate" TitleText="登录" UserNameLabelText="用户名" PasswordLabelText="密码" LoginButtonText="登录" DisplayRememberMe="false" FailureText="登录失败" />
</form>
