<%@ Control Language="C#" AutoEventWireup="false" Inherits="Registration_Step3" %>
<asp:TextBox id="txtAnswer" runat="server" />
