<%@ Control Language="C#" AutoEventWireup="false" Inherits="DynamicControlHost" %>
<asp:Panel id="pnlHost" runat="server" />
