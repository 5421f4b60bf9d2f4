<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="findInfo.aspx.cs" Inherits="Oblaza.Web.findInfo" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server"><meta charset="utf-8" /><title>查找教师信息</title></head>
<body>
    <form id="form1" runat="server">
        身份证件号：<asp:TextBox ID="Txt_zjh" runat="server" />
        <asp:RequiredFieldValidator ID="r_xm1" runat="server" ControlToValidate="Txt_zjh" ErrorMessage="请填写身份证件号" />
        <asp:RegularExpressionValidator ID="RegularExpressionValidator1" runat="server" ControlToValidate="Txt_zjh" ValidationExpression="\d{17}[\dX]" ErrorMessage="身份证件号应为18位" />
        <asp:Button ID="btn_ok" runat="server" Text="查找" OnClick="btn_ok_Click" />
    </form>
</body>
</html>
