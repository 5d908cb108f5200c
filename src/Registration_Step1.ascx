<%@ Control Language="C#" AutoEventWireup="false" Inherits="Registration_Step1" %>
<asp:TextBox id="txtAnswer" runat="server" />
