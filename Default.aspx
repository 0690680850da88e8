<%@ Page Language="C#" MasterPageFile="~/Site.master" AutoEventWireup="true" CodeBehind="Default.aspx.cs" Inherits="_Default" Culture="auto" UICulture="auto" %>

<asp:Content ID="Content1" ContentPlaceHolderID="MainContent" runat="server">
    <asp:MultiView ID="MultiView1" runat="server">
        <asp:View ID="View1" runat="server">
            <table>
                <tr>
                    <td style="width: 68px" align="left"><asp:Label ID="Label1" runat="server" Text="<%$ Resources:StrResources, Login %>"></asp:Label></td>
                    <td style="width: 80px" align="left"><asp:TextBox ID="TextBoxUserName" runat="server"></asp:TextBox></td>
                </tr>
                <tr>
                    <td style="width: 68px" align="left"><asp:Label ID="Label2" runat="server" Text="<%$ Resources:StrResources, Password %>"></asp:Label></td>
                    <td style="width: 80px" align="left"><asp:TextBox ID="TextBoxPassword" runat="server" TextMode="Password"></asp:TextBox></td>
                </tr>
                <tr>
                    <td style="width: 68px"></td>
                    <td style="width: 80px" align="right"><asp:Button ID="ButtonLogin" runat="server" Text="Вход" Width="80px" OnClick="ButtonLogin_Click" /></td>
                </tr>
                <tr>
                    <td colspan="2" align="left"><asp:Label ID="LabelStatus" runat="server" ForeColor="Red"></asp:Label></td>
                </tr>
            </table>
        </asp:View>
        <asp:View ID="View2" runat="server">
            <asp:Button ID="ButtonLogout" runat="server" Text="Выход" Width="80px" OnClick="ButtonLogout_Click" />
        </asp:View>
    </asp:MultiView>
</asp:Content>
