/*
 * Shows browser alert boxes from ASP.NET Web Forms pages by registering startup JavaScript,
 * optionally redirecting once the alert is dismissed.
 */
namespace Oblaza.Common
{
    public static class Function
    {
        public static void Alert(string message,System.Web.UI.Page page)
        {
            page.ClientScript.RegisterStartupScript(page.GetType(), null, "alert('" + System.Web.HttpUtility.JavaScriptStringEncode(message) + "');", true);
        }

        public static void AlertAndGotoUrl(string message,string pageUrl,System.Web.UI.Page page)
        {
            // The message and URL are JavaScript-escaped so quotes cannot break out of the
            // single-quoted literals. Alert blocks, so the redirect runs only after the user
            // closes it.
            string script = "alert('" + System.Web.HttpUtility.JavaScriptStringEncode(message) + "');window.location.href='" + System.Web.HttpUtility.JavaScriptStringEncode(pageUrl) + "';";
            page.ClientScript.RegisterStartupScript(page.GetType(), null, script, true);
        }
    }
}
