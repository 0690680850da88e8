<%@ Page Language="C#" MasterPageFile="~/Site.master" AutoEventWireup="true" CodeBehind="Default.aspx.cs" Inherits="Logs_Default" Culture="auto" UICulture="auto" %>

<asp:Content ID="Content1" ContentPlaceHolderID="MainContent" runat="server">
    <asp:MultiView ID="MultiView1" runat="server">
        <asp:View ID="View0" runat="server">
            <asp:Label ID="LabelPageSize" runat="server" Text="<%$ Resources:StrResources, PageSize %>" />
            <asp:TextBox ID="TextBox_LogonEventPageSize" runat="server" Width="60px" />
            <asp:Button ID="Button_ApplyLogonEventPageSize" runat="server" Text="<%$ Resources:StrResources, ButtonApply %>" OnClick="Button_ApplyLogonEventPageSize_Click" />
            <br />
            <asp:GridView ID="GridView_LogonEventList" runat="server" DataSourceID="SqlDataSource_LogonEventList" AllowPaging="True" CellPadding="1" CellSpacing="3" />
            <asp:SqlDataSource ID="SqlDataSource_LogonEventList" runat="server" ConnectionString="<%$ ConnectionStrings:skConnectionString %>" />
            <asp:Button ID="Button_ClearLogonEvent" runat="server" Text="<%$ Resources:StrResources, ButtonClear %>" OnClick="Button_ClearLogonEvent_Click" />
        </asp:View>
        <asp:View ID="View1" runat="server">
            <table>
                <tr>
                    <td><asp:Label ID="Label4" runat="server" Text="<%$ Resources:StrResources, UserName1 %>" /></td>
                    <td><asp:TextBox ID="TextBox_UserName" runat="server" /></td>
                    <td><asp:Label ID="Label5" runat="server" Text="<%$ Resources:StrResources, ComputerName1 %>" /></td>
                    <td><asp:TextBox ID="TextBox_ComputerName" runat="server" /></td>
                </tr>
                <tr>
                    <td><asp:Label ID="Label7" runat="server" Text="<%$ Resources:StrResources, StartDate1 %>" /></td>
                    <td><asp:TextBox ID="TextBox_StartDate" runat="server" /></td>
                    <td><asp:Label ID="Label6" runat="server" Text="<%$ Resources:StrResources, StartTime %>" /></td>
                    <td><asp:TextBox ID="TextBox_StartTime" runat="server" /></td>
                </tr>
                <tr>
                    <td><asp:Label ID="Label9" runat="server" Text="<%$ Resources:StrResources, EndDate1 %>" /></td>
                    <td><asp:TextBox ID="TextBox_EndDate" runat="server" /></td>
                    <td><asp:Label ID="Label8" runat="server" Text="<%$ Resources:StrResources, EndTime %>" /></td>
                    <td><asp:TextBox ID="TextBox_EndTime" runat="server" /></td>
                </tr>
            </table>
            <asp:Label ID="Label10" runat="server" Text="<%$ Resources:StrResources, Event %>" />
            <br />
            <asp:CheckBox ID="CheckBox_Fsf" runat="server" Checked="True" Text="<%$ Resources:StrResources, FsfEvent %>" />
            <asp:Button ID="Button_ClearFsfEvent" runat="server" Text="<%$ Resources:StrResources, ButtonClear %>" OnClick="Button_ClearFsfEvent_Click" />
            <br />
            <asp:CheckBox ID="CheckBox_Nf" runat="server" Checked="True" Text="<%$ Resources:StrResources, NfEvent %>" />
            <asp:Button ID="Button_ClearNfEvent" runat="server" Text="<%$ Resources:StrResources, ButtonClear %>" OnClick="Button_ClearNfEvent_Click" />
            <br />
            <asp:CheckBox ID="CheckBox_Prn" runat="server" Checked="True" Text="<%$ Resources:StrResources, PrnEvent %>" />
            <asp:Button ID="Button_ClearPrnEvent" runat="server" Text="<%$ Resources:StrResources, ButtonClear %>" OnClick="Button_ClearPrnEvent_Click" />
            <br />
            <asp:Button ID="Button_UpdateEvent" runat="server" Text="<%$ Resources:StrResources, ButtonUpdate %>" OnClick="Button_UpdateEvent_Click" />
            <br />
            <asp:TextBox ID="TextBox_DataEventList" runat="server" TextMode="MultiLine" ReadOnly="True" Width="800px" Height="450px" />
        </asp:View>
        <asp:View ID="View2" runat="server">
            <asp:TextBox ID="TextBox_DfEventList" runat="server" TextMode="MultiLine" ReadOnly="True" Width="800px" Height="450px" />
            <br />
            <asp:Button ID="Button_ClearDfEvent" runat="server" Text="<%$ Resources:StrResources, ButtonClear %>" OnClick="Button_ClearDfEvent_Click" />
        </asp:View>
        <asp:View ID="View3" runat="server">
            <asp:Label ID="Label1" runat="server" Text="<%$ Resources:StrResources, PageSize %>" />
            <asp:TextBox ID="TextBox_GuardEventPageSize" runat="server" Width="60px" />
            <asp:Button ID="Button_AplyGuardEventPageSize" runat="server" Text="<%$ Resources:StrResources, ButtonApply %>" OnClick="Button_ApplyGuardEventPageSize_Click" />
            <br />
            <asp:GridView ID="GridView_AgentGuardEventList" runat="server" DataSourceID="SqlDataSource_AgentGuardEventList" AllowPaging="True" CellPadding="1" CellSpacing="3" />
            <asp:SqlDataSource ID="SqlDataSource_AgentGuardEventList" runat="server" ConnectionString="<%$ ConnectionStrings:skConnectionString %>" />
            <asp:Button ID="Button_ClearGuardEvent" runat="server" Text="<%$ Resources:StrResources, ButtonClear %>" OnClick="Button_ClearGuardEvent_Click" />
        </asp:View>
        <asp:View ID="View4" runat="server">
            <asp:Label ID="Label3" runat="server" Text="<%$ Resources:StrResources, PageSize %>" />
            <asp:TextBox ID="TextBox_SettingsEventPageSize" runat="server" Width="60px" />
            <asp:Button ID="Button_ApplySettingsEventPageSize" runat="server" Text="<%$ Resources:StrResources, ButtonApply %>" OnClick="Button_ApplySettingsEventPageSize_Click" />
            <br />
            <asp:GridView ID="GridView_SettingsEventList" runat="server" DataSourceID="SqlDataSource_SettingsEventList" AllowPaging="True" CellPadding="1" CellSpacing="3" />
            <asp:SqlDataSource ID="SqlDataSource_SettingsEventList" runat="server" ConnectionString="<%$ ConnectionStrings:skConnectionString %>" />
            <asp:Button ID="Button_ClearSettingsEvent" runat="server" Text="<%$ Resources:StrResources, ButtonClear %>" OnClick="Button_ClearSettingsEvent_Click" />
        </asp:View>
        <asp:View ID="View5" runat="server">
            <asp:Label ID="Label2" runat="server" Text="<%$ Resources:StrResources, AccessDenyed %>" />
        </asp:View>
    </asp:MultiView>
    <asp:SqlDataSource ID="SqlDataSource_LevelList" runat="server" ConnectionString="<%$ ConnectionStrings:skConnectionString %>"
        SelectCommand="SELECT LevelID, LevelNameEN, LevelNameRU FROM SK_LevelList" />
</asp:Content>
