<%@ Page Language="C#" MasterPageFile="~/Site.master" AutoEventWireup="true" CodeBehind="About.aspx.cs" Inherits="About" Culture="auto" UICulture="auto" %>

<asp:Content ID="Content1" ContentPlaceHolderID="MainContent" runat="server">
    <asp:Button ID="ButtonProductInfo" runat="server" Text="<%$ Resources:StrResources, AboutSK %>" ForeColor="White" OnClick="ButtonProductInfo_Click" />
    <asp:Button ID="ButtonLicenseInfo" runat="server" Text="<%$ Resources:StrResources, License %>" ForeColor="White" OnClick="ButtonLicenseInfo_Click" />
    <asp:MultiView ID="MultiView1" runat="server">
        <asp:View ID="View1" runat="server">
            <asp:Label ID="Label1" runat="server" Text="SecrecyKeeper" Font-Bold="True" />
            <table>
                <tr><td><asp:Label ID="Label8" runat="server" Text="<%$ Resources:StrResources, Console %>" /></td><td><asp:Label ID="Label9" runat="server" Text="" /></td><td><asp:Label ID="LabelConsoleVer" runat="server" /></td></tr>
                <tr><td><asp:Label ID="Label10" runat="server" Text="SkInterop.dll" /></td><td></td><td><asp:Label ID="LabelInteropVer" runat="server" /></td></tr>
                <tr><td><asp:Label ID="Label13" runat="server" Text="sksetup.exe" /></td><td></td><td><asp:Label ID="LabelSkSetup" runat="server" /></td></tr>
                <tr><td><asp:Label ID="Label15" runat="server" Text="SecrecyKeeper agent" /></td><td></td><td><asp:Label ID="LabelAgent" runat="server" /></td></tr>
                <tr><td><asp:Label ID="Label11" runat="server" Text="sksvc.exe" /></td><td></td><td><asp:Label ID="LabelSkSvc" runat="server" /></td></tr>
                <tr><td><asp:Label ID="Label18" runat="server" Text="sk.exe" /></td><td></td><td><asp:Label ID="LabelSkApp" runat="server" /></td></tr>
                <tr><td><asp:Label ID="Label12" runat="server" Text="skshlext.dll" /></td><td></td><td><asp:Label ID="LabelSkShlExt" runat="server" /></td></tr>
                <tr><td><asp:Label ID="Label16" runat="server" Text="skofficeaddin.dll" /></td><td></td><td><asp:Label ID="LabelSkOfficeAddin" runat="server" /></td></tr>
                <tr><td><asp:Label ID="Label20" runat="server" Text="skfsf.sys" /></td><td></td><td><asp:Label ID="LabelSkFsf" runat="server" /></td></tr>
                <tr><td><asp:Label ID="Label22" runat="server" Text="sknf.sys" /></td><td></td><td><asp:Label ID="LabelSkNf" runat="server" /></td></tr>
                <tr><td><asp:Label ID="Label24" runat="server" Text="skdf.sys" /></td><td></td><td><asp:Label ID="LabelSkDf" runat="server" /></td></tr>
                <tr><td><asp:Label ID="Label26" runat="server" Text="sksh.sys" /></td><td></td><td><asp:Label ID="LabelSkSh" runat="server" /></td></tr>
            </table>
        </asp:View>
        <asp:View ID="View2" runat="server">
            <table>
                <tr><td><asp:Label ID="Label2" runat="server" Text="<%$ Resources:StrResources, Organization %>" /></td><td><asp:Label ID="LabelOrganizationVal" runat="server" /></td></tr>
                <tr><td><asp:Label ID="Label3" runat="server" Text="<%$ Resources:StrResources, User %>" /></td><td><asp:Label ID="LabelOwnerVal" runat="server" /></td></tr>
                <tr><td><asp:Label ID="Label4" runat="server" Text="<%$ Resources:StrResources, LicenseNumber %>" /></td><td><asp:Label ID="LabelLicenseNumber" runat="server" /></td></tr>
                <tr><td><asp:Label ID="Label5" runat="server" Text="<%$ Resources:StrResources, InUse %>" /></td><td><asp:Label ID="LabelLicenseInUse" runat="server" /></td></tr>
                <tr><td><asp:Label ID="Label6" runat="server" Text="<%$ Resources:StrResources, StartDate %>" /></td><td><asp:Label ID="LabelStartDate" runat="server" /></td></tr>
                <tr><td><asp:Label ID="Label7" runat="server" Text="<%$ Resources:StrResources, EndDate %>" /></td><td><asp:Label ID="LabelExpirationDate" runat="server" /></td></tr>
            </table>
        </asp:View>
    </asp:MultiView>
</asp:Content>
