<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="UpdateTeacherInfo.aspx.cs" Inherits="Oblaza.Web.UpdateTeacherInfo" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server"><meta charset="utf-8" /><title>修改教师信息</title></head>
<body>
    <form id="form1" runat="server">
<!-- #include file="TeacherInfoForm.inc" -->
    </form>
</body>
</html>
