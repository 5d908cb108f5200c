<%@ Control Language="C#" AutoEventWireup="false" Inherits="Registration_Step2" %>
<asp:TextBox id="txtAnswer" runat="server" />
