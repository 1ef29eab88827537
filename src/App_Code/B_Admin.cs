/*
 * Sends an unauthenticated request to the forms-authentication login page, passing the request's
 * raw URL, URL-encoded, as ReturnUrl for the return trip.
 */
using System.Web;

namespace EvreTix.BLL
{
    public class B_Admin
    {
        public void CheckIsLogin()
        {
            HttpContext context = HttpContext.Current;
            if (!context.Request.IsAuthenticated)
            {
                context.Response.Redirect(System.Web.Security.FormsAuthentication.LoginUrl + "?ReturnUrl=" + HttpUtility.UrlEncode(context.Request.RawUrl));
            }
        }
    }
}
