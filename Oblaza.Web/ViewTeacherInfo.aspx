<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ViewTeacherInfo.aspx.cs" Inherits="Oblaza.Web.ViewTeacherInfo" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>师资基础信息</title></head>
<body>
    <form id="form1" runat="server">
        共 <asp:Label ID="Label1" runat="server" /> 条记录
        <asp:GridView ID="GridView1" runat="server" />
    </form>
</body>
</html>
