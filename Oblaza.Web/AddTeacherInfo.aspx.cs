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

            bool i_exist = bll.Exists(Txt_zjh.Text.Trim().ToString());
            if (i_exist == true)
            {
                Oblaza.Common.Function.AlertAndGotoUrl("该证件号已登记！请修改个人信息！", "UpdateTeacherInfo.aspx?zjh="+Txt_zjh.Text.Trim().ToString(), this);
            }
            else
            {
                // 有资格添加
                //教师详细资料
                model.XM = Txt_xm.Text.Trim().ToString();
                model.XB = rl_xb.SelectedValue.ToString();
                model.CSRQ = Txt_csrq.Text.Trim().ToString();
                model.MZ = dp_mz.SelectedValue.ToString();
                model.GJDQ = dp_gj.SelectedValue.ToString();
                model.ZZMM = dp_zzmm.SelectedValue.ToString();
                model.SFZJLX = dp_zjlx.SelectedValue.ToString();
                model.SFZJH = Txt_zjh.Text.Trim().ToString();

                model.ZGXL = dp_zgxl.SelectedValue.ToString();
                model.HDZGXL = Txt_xlyx.Text.Trim().ToString();
                model.ZGXW = dp_zgxw.SelectedValue.ToString();
                model.HDZGXW = Txt_xwyx.Text.ToString();
                model.CJGZNY = Txt_cjgz.Text.Trim().ToString();
                model.GWLB = dp_gwlb.SelectedValue.ToString();
                model.GWDJ = dp_gwdj.SelectedValue.ToString();
                model.XZZW = dp_xzzw.SelectedValue.ToString();
                model.SFZB = dp_sfzb.SelectedValue.ToString();
                model.QDHTQK = dp_qdht.SelectedValue.ToString();
                model.YPJGZ = Txt_pjgz.Text.Trim().ToString();
                model.WXYJ = GetChecked(cl_wxyj, "，");

                model.JSZGZZL = dp_jszgzl.SelectedValue.ToString();
                model.ZYRKXD = dp_rjxd.SelectedValue.ToString();
                model.PTHDJ = dp_pthdj.SelectedValue.ToString();
                model.CJQSNY = Txt_cjqsny.Text.Trim().ToString();
                model.RJKC = GetChecked(cl_rjkc, "，");
                model.ZYJSZW = dp_zyjszw.SelectedValue.ToString();
                model.SFQRZ = rl_sfqrz.SelectedValue.ToString();
                model.JSPXQK = GetChecked(cl_pxqk, "，");
                model.MFSFS = dp_mfsfs.SelectedValue.ToString();
                model.TGJS = dp_tg.SelectedValue.ToString();

                //可添加
                i_exist = bll.Add(model);
                if (i_exist == true)
                {
                    Oblaza.Common.Function.Alert("添加成功！", this);
                }
                else
                {
                    Oblaza.Common.Function.Alert("添加失败！请重试！", this);
                }
            }
        }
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
            return temp.Substring(0, temp.Length - 1);
        }
    }
}
