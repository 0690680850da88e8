<%@ Page Language="C#" MasterPageFile="~/Site.master" AutoEventWireup="false" %>
<asp:Content ID="Content1" ContentPlaceHolderID="MainContent" runat="server">
Resource Already Exist
</asp:Content>
