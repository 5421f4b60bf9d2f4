/*
 * Loads an existing teacher record into the form and saves the user's edits back. On the first
 * request, bindingInfo fetches the model for the zjh query-string value and fills each control,
 * using SetChecked to tick checkbox items from the comma-joined strings. btn_ok_Click later builds
 * a whole new model from the controls, using the same mapping as the add page, and passes it to
 * Update, alerting on the result. GetChecked and SetChecked are inverses and share the full-width
 * comma separator.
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
    public partial class UpdateTeacherInfo : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // Page_Load runs before the click handler. Binding only on the first request keeps the
            // stored values from overwriting the user's edits before btn_ok_Click reads them.
            if (!IsPostBack)
            {
                bindingInfo();
            }
        }
        private void bindingInfo()
        {
            Oblaza.BLL.TeacherInfo bll = new BLL.TeacherInfo();
            Oblaza.Model.TeacherInfo model = bll.GetModel(Request.QueryString["zjh"]);
            // When no record is found, the controls keep their initial markup state and no error
            // is raised.
            if (model != null)
            {

                Txt_xm.Text = model.XM;
                // Setting SelectedValue throws if no item has that value. Each stored value for
                // these lists and radio lists must therefore match one of the page's items.
                rl_xb.SelectedValue = model.XB;
                Txt_csrq.Text = model.CSRQ ;
                dp_mz.SelectedValue = model.MZ;
                dp_gj.SelectedValue = model.GJDQ;
                dp_zzmm.SelectedValue = model.ZZMM;
                dp_zjlx.SelectedValue = model.SFZJLX;
                Txt_zjh.Text = model.SFZJH;

                dp_zgxl.SelectedValue = model.ZGXL;
                Txt_xlyx.Text = model.HDZGXL;
                dp_zgxw.SelectedValue = model.ZGXW;
                Txt_xwyx.Text = model.HDZGXW;
                Txt_cjgz.Text=model.CJGZNY ;
                dp_gwlb.SelectedValue = model.GWLB;
                dp_gwdj.SelectedValue = model.GWDJ;
                dp_xzzw.SelectedValue = model.XZZW;
                dp_sfzb.SelectedValue = model.SFZB ;
                dp_qdht.SelectedValue = model.QDHTQK ;
                Txt_pjgz.Text=model.YPJGZ;
                // SetChecked only ticks items and never clears them. It also needs a non-null
                // string, because it calls Split on it.
                SetChecked(model.WXYJ, cl_wxyj);

                dp_jszgzl.SelectedValue = model.JSZGZZL;
                dp_rjxd.SelectedValue = model.ZYRKXD ;
                dp_pthdj.SelectedValue = model.PTHDJ ;
                Txt_cjqsny.Text=model.CJQSNY;
                SetChecked(model.RJKC, cl_rjkc);
                dp_zyjszw.SelectedValue = model.ZYJSZW ;
                rl_sfqrz.SelectedValue = model.SFQRZ;

                SetChecked(model.JSPXQK, cl_pxqk);
                dp_mfsfs.SelectedValue = model.MFSFS;
                dp_tg.SelectedValue = model.TGJS;

            }
        }

        protected void btn_ok_Click(object sender, EventArgs e)
        {
            Oblaza.BLL.TeacherInfo bll = new Oblaza.BLL.TeacherInfo();
            Oblaza.Model.TeacherInfo model = new Oblaza.Model.TeacherInfo();
            //教师详细资料
            model.XM = Txt_xm.Text.Trim();
            model.XB = rl_xb.SelectedValue;
            model.CSRQ = Txt_csrq.Text.Trim();
            model.MZ = dp_mz.SelectedValue;
            model.GJDQ = dp_gj.SelectedValue;
            model.ZZMM = dp_zzmm.SelectedValue;
            model.SFZJLX = dp_zjlx.SelectedValue;
            // The number is taken from the editable text box, not from the zjh query string.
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

            if (bll.Update(model))
            {
                Oblaza.Common.Function.Alert("修改成功！", this);
            }
            else
            {
                Oblaza.Common.Function.Alert("修改失败！请重试！", this);
            }

        }

        #region 复选框
        /// <summary>
        /// Joins the ticked values the same way as the add page: each selected value is followed by
        /// the separator and the last separator is cut off. It returns an empty string when nothing
        /// is ticked.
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

        /// <summary>
        /// Splits on the full-width comma and ticks every item whose trimmed Value equals a trimmed
        /// piece, comparing each piece against all items. For example, 'A，C' gives the pieces 'A'
        /// and 'C', which ticks those two items and leaves B unchanged. An empty string yields one
        /// empty piece, which can only tick an item whose value is blank.
        /// </summary>
        public static void SetChecked(string checkstr, CheckBoxList checkList)
        {
            string[] strs = checkstr.Split('，');
            for (int i = 0; i < strs.Length; i++)
            {
                for (int j = 0; j < checkList.Items.Count; j++)
                {
                    if ((strs[i].Trim() == checkList.Items[j].Value.Trim())) checkList.Items[j].Selected = true;
                }
            }
        }
        #endregion

    }
}
