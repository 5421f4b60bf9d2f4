<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="AddTeacherInfo.aspx.cs" Inherits="Oblaza.Web.AddTeacherInfo" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>登记教师信息</title></head>
<body>
    <form id="form1" runat="server">
<!-- #include file="TeacherInfoForm.inc" -->
    </form>
</body>
</html>
