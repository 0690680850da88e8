<%@ Page Language="C#" MasterPageFile="~/Site.master" AutoEventWireup="true" CodeBehind="Default.aspx.cs" Inherits="Computers_Default" MaintainScrollPositionOnPostBack="true" Culture="auto" UICulture="auto" %>

<asp:Content ID="Content1" ContentPlaceHolderID="MainContent" runat="server">
    <asp:MultiView ID="MultiView1" runat="server">
        <asp:View ID="View1" runat="server">
            <table>
                <tr>
                    <td align="left"><asp:Label ID="LabelFilter" runat="server" Text="<%$ Resources:StrResources, NameFilter %>" /></td>
                    <td align="left"><asp:TextBox ID="TextBox_NameFilter" runat="server" Width="120px" /></td>
                </tr>
                <tr>
                    <td align="left"><asp:Label ID="Label6" runat="server" Text="<%$ Resources:StrResources, PathFilter %>" /></td>
                    <td align="left"><asp:TextBox ID="TextBox_PathFilter" runat="server" Width="120px" /></td>
                </tr>
                <tr>
                    <td align="left"><asp:Label ID="LabelPageSize" runat="server" Text="<%$ Resources:StrResources, PageSize %>" /></td>
                    <td align="left"><asp:TextBox ID="TextBox_PageSize" runat="server" Width="60px" /></td>
                </tr>
            </table>
            <br />
            <asp:DropDownList ID="DropDownList_Task" runat="server" DataSourceID="SqlDataSource_CTaskList"
                DataValueField="TaskID" DataTextField="<%$ Resources:StrResources, TaskName %>" />
            <asp:SqlDataSource ID="SqlDataSource_CTaskList" runat="server" ConnectionString="<%$ ConnectionStrings:skConnectionString %>" />
            <asp:Button ID="Button_RunTask" runat="server" Text="<%$ Resources:StrResources, Run %>" OnClick="Button_RunTask_Click" />
            <asp:Button ID="Button_Report" runat="server" Text="<%$ Resources:StrResources, ShowReport %>" OnClick="Button_Report_Click" />
            <br />
            <br />
            <asp:GridView ID="GridView_CompList" runat="server" DataSourceID="SqlDataSource_CompList" AutoGenerateColumns="False"
                AllowPaging="True" AllowSorting="True" CellPadding="1" CellSpacing="3"
                OnRowUpdating="GridView_CompList_RowUpdating" OnRowDataBound="GridView_CompList_RowDataBound">
                <Columns>
                    <asp:TemplateField>
                        <ItemTemplate><asp:CheckBox ID="CheckBox_SelectedComp" runat="server" /></ItemTemplate>
                    </asp:TemplateField>
                    <asp:BoundField DataField="CompID" HeaderText="ID" ReadOnly="True" />
                    <asp:BoundField DataField="CompPath" HeaderText="<%$ Resources:StrResources, Path %>" ReadOnly="True" SortExpression="CompPath" />
                    <asp:BoundField DataField="CompName" HeaderText="<%$ Resources:StrResources, Computer %>" ReadOnly="True" SortExpression="CompName" />
                    <asp:BoundField DataField="OS" HeaderText="OS" ReadOnly="True" SortExpression="OS" />
                    <asp:BoundField DataField="Status" HeaderText="<%$ Resources:StrResources, State %>" ReadOnly="True" SortExpression="Status" />
                    <asp:BoundField DataField="TmplID" HeaderText="TmplID" ReadOnly="True" Visible="False" />
                    <asp:TemplateField HeaderText="<%$ Resources:StrResources, Template %>" SortExpression="TmplName">
                        <EditItemTemplate>
                            <asp:DropDownList ID="DropDownList_CTmpl" runat="server" DataSourceID="SqlDataSource_CTmplList"
                                DataTextField="TmplName" DataValueField="TmplID" SelectedValue='<%# Bind("TmplID") %>' />
                        </EditItemTemplate>
                        <ItemTemplate><asp:Label ID="Label1" runat="server" Text='<%# Bind("TmplName") %>' /></ItemTemplate>
                    </asp:TemplateField>
                    <asp:CommandField ButtonType="Button" ShowEditButton="True" />
                </Columns>
                <FooterStyle BackColor="#990000" Font-Bold="True" ForeColor="White" />
                <RowStyle BackColor="#F5FFFF" ForeColor="#333333" HorizontalAlign="Center" />
                <SelectedRowStyle BackColor="#90FFFF" Font-Bold="False" ForeColor="Navy" />
                <PagerStyle BackColor="#90FFFF" ForeColor="#333333" HorizontalAlign="Center" />
                <HeaderStyle BackColor="#0000F0" Font-Bold="True" ForeColor="White" />
                <AlternatingRowStyle BackColor="White" />
            </asp:GridView>
            <asp:SqlDataSource ID="SqlDataSource_CTmplList" runat="server" ConnectionString="<%$ ConnectionStrings:skConnectionString %>"
                SelectCommand="SELECT TmplID, TmplName FROM SK_CTmplList" />
            <asp:SqlDataSource ID="SqlDataSource_CompList" runat="server" ConnectionString="<%$ ConnectionStrings:skConnectionString %>"
                UpdateCommand="UPDATE SK_ComputerList SET TmplID = @newTmplId WHERE (0 = 1)">
                <UpdateParameters>
                    <asp:Parameter Name="newTmplId" />
                </UpdateParameters>
            </asp:SqlDataSource>
        </asp:View>
        <asp:View ID="View2" runat="server">
            <asp:TextBox ID="TextBox_Report" runat="server" TextMode="MultiLine" ReadOnly="True" Width="800px" Height="450px" />
        </asp:View>
        <asp:View ID="View3" runat="server">
            <asp:Label ID="Label2" runat="server" Text="<%$ Resources:StrResources, AccessDenyed %>" />
        </asp:View>
        <asp:View ID="View4" runat="server">
            <asp:Literal ID="Literal1" runat="server" Text="<%$ Resources:StrResources, FileList %>" />:
            <asp:Label ID="LabelFileComputer" runat="server" />
            <br />
            <asp:TextBox ID="TextBox_FilePath" runat="server" Width="400px" />
            <asp:Button ID="Button_OpenFolder" runat="server" Text="<%$ Resources:StrResources, ButtonOpen %>" OnClick="Button_OpenFolder_Click" />
            <asp:Button ID="Button_UpFolder" runat="server" Text="<%$ Resources:StrResources, ButtonUp %>" OnClick="Button_UpFolder_Click" />
            <asp:GridView ID="GridView_FileList" runat="server" AutoGenerateColumns="False" CellPadding="1" CellSpacing="3"
                OnSelectedIndexChanged="GridView_FileList_SelectedIndexChanged">
                <Columns>
                    <asp:CommandField ButtonType="Button" ShowSelectButton="True" />
                    <asp:BoundField DataField="Type" HeaderText="<%$ Resources:StrResources, Type %>" />
                    <asp:BoundField DataField="FileName" HeaderText="<%$ Resources:StrResources, Name %>" />
                    <asp:BoundField DataField="Level" HeaderText="<%$ Resources:StrResources, SecrecyLevel %>" />
                </Columns>
                <RowStyle BackColor="#F5FFFF" ForeColor="#333333" HorizontalAlign="Center" />
                <SelectedRowStyle BackColor="#90FFFF" Font-Bold="False" ForeColor="Navy" />
                <HeaderStyle BackColor="#0000F0" Font-Bold="True" ForeColor="White" />
            </asp:GridView>
            <asp:DropDownList ID="DropDownList_FileLevel" runat="server" DataSourceID="SqlDataSource_Levels" DataValueField="LevelID" />
            <asp:SqlDataSource ID="SqlDataSource_Levels" runat="server" ConnectionString="<%$ ConnectionStrings:skConnectionString %>" />
            <asp:CheckBox ID="CheckBox_ToFilesInFolder" runat="server" Text="<%$ Resources:StrResources, ToFilesInFolder %>" />
            <asp:CheckBox ID="CheckBox_ToAllFilesAndSubfolders" runat="server" Text="<%$ Resources:StrResources, ToAllFilesAndSubfolders %>" />
            <asp:CheckBox ID="CheckBox_ToThisFolderOnly" runat="server" Text="<%$ Resources:StrResources, ToThisFolderOnly %>" />
            <asp:Button ID="Button_ApplyFileLevel" runat="server" Text="<%$ Resources:StrResources, ButtonApply %>" OnClick="Button_ApplyFileLevel_Click" />
        </asp:View>
        <asp:View ID="View5" runat="server">
            <asp:Literal ID="Literal2" runat="server" Text="<%$ Resources:StrResources, ProcessList %>" />:
            <asp:Label ID="LabelProcessComputer" runat="server" />
            <asp:GridView ID="GridView_ProcessList" runat="server" AutoGenerateColumns="False" CellPadding="1" CellSpacing="3">
                <Columns>
                    <asp:BoundField DataField="ProcessName" HeaderText="<%$ Resources:StrResources, Process %>" />
                    <asp:BoundField DataField="Level" HeaderText="<%$ Resources:StrResources, SecrecyLevel %>" />
                </Columns>
                <RowStyle BackColor="#F5FFFF" ForeColor="#333333" HorizontalAlign="Center" />
                <HeaderStyle BackColor="#0000F0" Font-Bold="True" ForeColor="White" />
            </asp:GridView>
        </asp:View>
    </asp:MultiView>
</asp:Content>
