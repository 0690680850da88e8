<%@ Page Title="SecrecyKeeper: Failed Page" Language="C#" MasterPageFile="~/Site1.master" AutoEventWireup="false" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    FAILED
</asp:Content>
