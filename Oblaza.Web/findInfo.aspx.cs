/*
 * Looks up the value entered in Txt_zjh and routes the user accordingly. If the record exists, the
 * user goes to the update page with the trimmed value in the query string. Otherwise an alert is
 * shown and the user is sent to the add page.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

namespace Oblaza.Web
{
    public partial class findInfo : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }

        protected void btn_ok_Click(object sender, EventArgs e)
        {
            Oblaza.BLL.TeacherInfo bll = new Oblaza.BLL.TeacherInfo();
            //存在则转向修改页面；不存在则转向登记页面
            bool i_exist = bll.Exists(Txt_zjh.Text);
            if (i_exist == true)
            {
                // Response.Redirect with a single argument ends the current response, so nothing
                // after it runs.
                Response.Redirect("UpdateTeacherInfo.aspx?zjh="+Txt_zjh.Text.Trim());
            }
            else
            {
                Oblaza.Common.Function.AlertAndGotoUrl("该证件号未查找到！请添加个人信息！", "AddTeacherInfo.aspx",this);
            }

        }
    }
}
