/*
 * Registers a new teacher record from the form, but only if the value in Txt_zjh is not already
 * stored. btn_ok_Click asks the business layer whether that value exists. If it does, the user is
 * alerted and sent to the update page for it. Otherwise every control's text or selected value is
 * copied into a new model, the three checkbox lists are joined by GetChecked, and Add is called,
 * with an alert reporting its boolean result.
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
    public partial class AddTeacherInfo : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }

        protected void btn_ok_Click(object sender, EventArgs e)
        {
            Oblaza.BLL.TeacherInfo bll = new Oblaza.BLL.TeacherInfo();
            Oblaza.Model.TeacherInfo model = new Oblaza.Model.TeacherInfo();

            // The trimmed Txt_zjh value is the duplicate key. The same trimmed value is put into
            // the redirect query string, where the update page reads it back as zjh.
            bool i_exist = bll.Exists(Txt_zjh.Text.Trim());
            if (i_exist == true)
            {
                Oblaza.Common.Function.AlertAndGotoUrl("该证件号已登记！请修改个人信息！", "UpdateTeacherInfo.aspx?zjh="+Txt_zjh.Text.Trim(), this);
            }
            else
            {
                // 有资格添加
                //教师详细资料
                model.XM = Txt_xm.Text.Trim();
                model.XB = rl_xb.SelectedValue;
                model.CSRQ = Txt_csrq.Text.Trim();
                model.MZ = dp_mz.SelectedValue;
                model.GJDQ = dp_gj.SelectedValue;
                model.ZZMM = dp_zzmm.SelectedValue;
                model.SFZJLX = dp_zjlx.SelectedValue;
                model.SFZJH = Txt_zjh.Text.Trim();

                model.ZGXL = dp_zgxl.SelectedValue;
                model.HDZGXL = Txt_xlyx.Text.Trim();
                model.ZGXW = dp_zgxw.SelectedValue;
                model.HDZGXW = Txt_xwyx.Text;
                model.CJGZNY = Txt_cjgz.Text.Trim();
                model.GWLB = dp_gwlb.SelectedValue;
                model.GWDJ = dp_gwdj.SelectedValue;
                model.XZZW = dp_xzzw.SelectedValue;
                model.SFZB = dp_sfzb.SelectedValue;
                model.QDHTQK = dp_qdht.SelectedValue;
                model.YPJGZ = Txt_pjgz.Text.Trim();
                // The update page's SetChecked splits on this full-width comma. A different
                // separator here would leave those boxes unticked when the record is reopened for
                // editing.
                model.WXYJ = GetChecked(cl_wxyj, "，");

                model.JSZGZZL = dp_jszgzl.SelectedValue;
                model.ZYRKXD = dp_rjxd.SelectedValue;
                model.PTHDJ = dp_pthdj.SelectedValue;
                model.CJQSNY = Txt_cjqsny.Text.Trim();
                model.RJKC = GetChecked(cl_rjkc, "，");
                model.ZYJSZW = dp_zyjszw.SelectedValue;
                model.SFQRZ = rl_sfqrz.SelectedValue;
                model.JSPXQK = GetChecked(cl_pxqk, "，");
                model.MFSFS = dp_mfsfs.SelectedValue;
                model.TGJS = dp_tg.SelectedValue;

                //可添加
                if (bll.Add(model))
                {
                    Oblaza.Common.Function.Alert("添加成功！", this);
                }
                else
                {
                    Oblaza.Common.Function.Alert("添加失败！请重试！", this);
                }
            }
        }
        /// <summary>
        /// Appends each selected item's Value followed by the separator, then cuts off the final
        /// separator. For example, with items A, B, C where A and C are ticked and the separator is
        /// '，', temp becomes 'A，C，' (length 4) and Substring(0, 3) returns 'A，C'. When nothing is
        /// ticked, the empty string is returned early, which keeps Substring from getting a
        /// negative length.
        /// </summary>
        public static string GetChecked(CheckBoxList checkList, string separator)
        {
            string temp = "";
            for (int i = 0; i < checkList.Items.Count; i++)
            {
                if (checkList.Items[i].Selected)
                {
                    temp += (checkList.Items[i].Value + separator);
                }
            }
            if (temp.Length == 0)
            {
                return temp;
            }
            return temp.Substring(0, temp.Length - separator.Length);
        }
    }
}
