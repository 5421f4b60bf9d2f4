namespace Oblaza.Web
{
    public partial class AddTeacherInfo
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.TextBox Txt_xm;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator r_xm;
        protected global::System.Web.UI.WebControls.RadioButtonList rl_xb;
        protected global::System.Web.UI.WebControls.TextBox Txt_csrq;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator r_xm0;
        protected global::System.Web.UI.WebControls.DropDownList dp_mz;
        protected global::System.Web.UI.WebControls.DropDownList dp_gj;
        protected global::System.Web.UI.WebControls.DropDownList dp_zzmm;
        protected global::System.Web.UI.WebControls.DropDownList dp_zjlx;
        protected global::System.Web.UI.WebControls.TextBox Txt_zjh;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator r_xm1;
        protected global::System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator1;
        protected global::System.Web.UI.WebControls.DropDownList dp_zgxl;
        protected global::System.Web.UI.WebControls.TextBox Txt_xlyx;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator r_xm2;
        protected global::System.Web.UI.WebControls.DropDownList dp_zgxw;
        protected global::System.Web.UI.WebControls.TextBox Txt_xwyx;
        protected global::System.Web.UI.WebControls.TextBox Txt_cjgz;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator r_xm3;
        protected global::System.Web.UI.WebControls.DropDownList dp_gwlb;
        protected global::System.Web.UI.WebControls.DropDownList dp_gwdj;
        protected global::System.Web.UI.WebControls.DropDownList dp_xzzw;
        protected global::System.Web.UI.WebControls.RadioButtonList dp_sfzb;
        protected global::System.Web.UI.WebControls.DropDownList dp_qdht;
        protected global::System.Web.UI.WebControls.TextBox Txt_pjgz;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator r_xm4;
        protected global::System.Web.UI.WebControls.CheckBoxList cl_wxyj;
        protected global::System.Web.UI.WebControls.DropDownList dp_jszgzl;
        protected global::System.Web.UI.WebControls.DropDownList dp_pthdj;
        protected global::System.Web.UI.WebControls.DropDownList dp_rjxd;
        protected global::System.Web.UI.WebControls.TextBox Txt_cjqsny;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator r_xm5;
        protected global::System.Web.UI.WebControls.CheckBoxList cl_rjkc;
        protected global::System.Web.UI.WebControls.DropDownList dp_zyjszw;
        protected global::System.Web.UI.WebControls.RadioButtonList rl_sfqrz;
        protected global::System.Web.UI.WebControls.CheckBoxList cl_pxqk;
        protected global::System.Web.UI.WebControls.DropDownList dp_mfsfs;
        protected global::System.Web.UI.WebControls.DropDownList dp_tg;
        protected global::System.Web.UI.WebControls.Button btn_ok;
    }
}
