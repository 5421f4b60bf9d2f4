/*
 * Shows browser alerts on an ASP.NET Web Forms page by registering startup JavaScript, optionally
 * redirecting afterwards; text is JavaScript-encoded before it goes inside single-quoted literals.
 */
using System.Text;
using System.Web;
using System.Web.UI;

namespace GALRALIX.Common
{
    public class Function
    {
        public static void AlertTo(string str, string url)
        {
        }

        public static void Alert(string message, Page page)
        {
            // The final true makes the page wrap the snippet in script tags; encoding stops quotes
            // in the message from ending the literal.
            page.ClientScript.RegisterStartupScript(page.GetType(), null, "alert('" + HttpUtility.JavaScriptStringEncode(message) + "');", true);
        }

        public static void AlertAndGotoUrl(string message, string pageUrl, Page page)
        {
            StringBuilder js = new StringBuilder();
            js.Append("alert('");
            js.Append(HttpUtility.JavaScriptStringEncode(message));
            js.Append("');");
            // Redirect follows the alert because alert blocks until the user dismisses it.
            js.Append("window.location.href='");
            js.Append(HttpUtility.JavaScriptStringEncode(pageUrl));
            js.Append("';");
            page.ClientScript.RegisterStartupScript(page.GetType(), null, js.ToString(), true);
        }
    }
}
