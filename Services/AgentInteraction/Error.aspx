<%@ Page Title="SecrecyKeeper: Error Page" Language="C#" MasterPageFile="~/Site1.master" AutoEventWireup="false" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    ERROR
</asp:Content>
