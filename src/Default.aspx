<%@ Page Language="C#" AutoEventWireup="false" Inherits="_Default" %>
<html>
<body>
<form id="frmMain" runat="server">
<asp:PlaceHolder id="plhRegistration" runat="server" />
</form>
</body>
</html>
