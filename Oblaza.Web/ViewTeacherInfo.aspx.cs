/*
 * Lists every teacher record. On the first request it binds the table returned by GetAllList to
 * GridView1 and shows that table's row count in Label1.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

namespace Oblaza.Web
{
    public partial class ViewTeacherInfo : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                Oblaza.BLL.TeacherInfo bll = new Oblaza.BLL.TeacherInfo();
                DataTable dt = bll.GetAllList();

                GridView1.DataSource = dt;
                GridView1.DataBind();

                Label1.Text = dt.Rows.Count.ToString();
            }
        }
    }
}
