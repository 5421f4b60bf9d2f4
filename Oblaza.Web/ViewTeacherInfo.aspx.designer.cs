namespace Oblaza.Web
{
    public partial class ViewTeacherInfo
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.Label Label1;
        protected global::System.Web.UI.WebControls.GridView GridView1;
    }
}
