<%@ Page Language="C#" MasterPageFile="~/Site.master" AutoEventWireup="true" CodeBehind="AddUser.aspx.cs" Inherits="Users_AddUser" Culture="auto" UICulture="auto" %>
<asp:Content ID="Content1" ContentPlaceHolderID="MainContent" runat="server">
    <asp:Label ID="Label3" runat="server" Text="<%$ Resources:StrResources, ManualAdd %>"></asp:Label>
    <br />
    <br />
    <table>
        <tr>
            <td>
                <asp:Label ID="Label1" runat="server" Text="<%$ Resources:StrResources, UserName %>"></asp:Label>
            </td>
            <td>
                <asp:TextBox ID="TextBoxUserName" runat="server" Width="300px"></asp:TextBox>
            </td>
        </tr>
        <tr>
            <td>
                <asp:Label ID="Label2" runat="server" Text="<%$ Resources:StrResources, UserSID %>"></asp:Label>
            </td>
            <td>
                <asp:TextBox ID="TextBoxUserSid" runat="server" Width="300px"></asp:TextBox>
            </td>
        </tr>
    </table>
    <br />
    <br />
    <asp:Button ID="ButtonAddNewUser" runat="server" Text="<%$ Resources:StrResources, ButtonAdd %>" OnClick="ButtonAddNewUser_Click" />
    <asp:Button ID="ReturnButton" runat="server" Text="<%$ Resources:StrResources, ButtonReturnToList %>" OnClick="ReturnButton_Click" />
    <br />
    <br />
    <asp:Label ID="LabelMessage" runat="server"></asp:Label>
</asp:Content>
