namespace Oblaza.Web
{
    public partial class findInfo
    {
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.TextBox Txt_zjh;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator r_xm1;
        protected global::System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator1;
        protected global::System.Web.UI.WebControls.Button btn_ok;
    }
}
