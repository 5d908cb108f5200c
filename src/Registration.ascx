<%@ Control Language="C#" AutoEventWireup="false" Inherits="Registration" %>
<%@ Register TagPrefix="uc" TagName="DynamicControlHost" Src="DynamicControlHost.ascx" %>
<asp:Label id="lblName" runat="server" Text="Registration" />
<table>
<tr><td><asp:Label id="lblTitle" runat="server" /></td></tr>
<tr><td><asp:Label id="lblDescription" runat="server" /></td></tr>
<tr><td id="TD1" runat="server"><uc:DynamicControlHost id="dchStep" runat="server" /></td></tr>
<tr><td><asp:Label id="lblMessage" runat="server" /></td></tr>
<tr><td>
<asp:Button id="btnBack" runat="server" Text="Back" />
<asp:Button id="btnNext" runat="server" Text="Next" />
<asp:Button id="btnCancel" runat="server" Text="Cancel" />
</td></tr>
</table>
