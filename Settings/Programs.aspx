<%@ Page Language="C#" MasterPageFile="~/Site.master" AutoEventWireup="true" CodeBehind="Programs.aspx.cs" Inherits="Settings_Programs" Culture="auto" UICulture="auto" %>

<asp:Content ID="Content1" ContentPlaceHolderID="MainContent" runat="server">
    <table style="width: 500px">
        <tr>
            <td align="center">
                <asp:Label ID="Label1" runat="server" Text="<%$ Resources:StrResources, LabelNetProgramFileList %>"></asp:Label>
            </td>
            <td align="center">
                <asp:Label ID="Label2" runat="server" Text="<%$ Resources:StrResources, LabelSvcProgramFileList %>"></asp:Label>
            </td>
        </tr>
        <tr>
            <td align="left">
                <asp:TextBox ID="TextBox_NetProgramFile" runat="server"></asp:TextBox>
                <asp:Button ID="Button_AddNetProgramFile" runat="server" Text="Добавить" OnClick="Button_AddNetProgramFile_Click" />
                <br />
                <asp:Label ID="LabelStatusNet" runat="server" Text=""></asp:Label>
            </td>
            <td align="left">
                <asp:TextBox ID="TextBox_SvcProgramFile" runat="server"></asp:TextBox>
                <asp:Button ID="Button_AddSvcProgramFile" runat="server" Text="Добавить" OnClick="Button_AddSvcProgramFile_Click" />
                <br />
                <asp:Label ID="LabelStatusSvc" runat="server" Text=""></asp:Label>
            </td>
        </tr>
        <tr>
            <td align="top">
                <asp:GridView ID="GridView_NetProgramFileList" runat="server" AutoGenerateColumns="False"
                    DataSourceID="SqlDataSource_NetProgramFileList" CellPadding="1" CellSpacing="3"
                    OnRowDataBound="GridView_ProgramFileList_RowDataBound"
                    OnRowDeleting="GridView_NetProgramFileList_RowDeleting"
                    OnRowUpdating="GridView_NetProgramFileList_RowUpdating">
                    <Columns>
                        <asp:BoundField DataField="NetProgramFileID" HeaderText="ID" ReadOnly="True" />
                        <asp:TemplateField HeaderText="<%$ Resources:StrResources, ExecutableFile %>">
                            <EditItemTemplate>
                                <asp:TextBox ID="TextBox_NetProgramFile" runat="server" Text='<%# Bind("NetProgramFile") %>'></asp:TextBox>
                            </EditItemTemplate>
                            <ItemTemplate>
                                <asp:Label ID="LabelNetProgramFile" runat="server" Text='<%# Bind("NetProgramFile") %>'></asp:Label>
                            </ItemTemplate>
                        </asp:TemplateField>
                        <asp:CommandField ButtonType="Button" ShowEditButton="True" />
                        <asp:CommandField ButtonType="Button" ShowDeleteButton="True" />
                    </Columns>
                    <FooterStyle BackColor="#990000" Font-Bold="True" ForeColor="White" />
                    <RowStyle BackColor="#F5FFFF" ForeColor="#333333" HorizontalAlign="Center" />
                    <SelectedRowStyle BackColor="#90FFFF" Font-Bold="False" ForeColor="Navy" />
                    <PagerStyle BackColor="#90FFFF" ForeColor="#333333" HorizontalAlign="Center" />
                    <HeaderStyle BackColor="#0000F0" Font-Bold="True" ForeColor="White" />
                    <AlternatingRowStyle BackColor="White" />
                </asp:GridView>
                <asp:SqlDataSource ID="SqlDataSource_NetProgramFileList" runat="server"
                    ConnectionString="<%$ ConnectionStrings:skConnectionString %>"
                    ProviderName="System.Data.SqlClient"
                    SelectCommand="SELECT NetProgramFileID, NetProgramFile FROM SK_NetProgramFileList"
                    UpdateCommand="UPDATE SK_NetProgramFileList SET NetProgramFile = @NetProgramFile WHERE (0 = 1)"
                    DeleteCommand="DELETE FROM SK_NetProgramFileList WHERE (0 = 1)">
                    <UpdateParameters>
                        <asp:Parameter Name="NetProgramFile" />
                    </UpdateParameters>
                </asp:SqlDataSource>
            </td>
            <td align="top">
                <asp:GridView ID="GridView_SvcProgramFileList" runat="server" AutoGenerateColumns="False"
                    DataSourceID="SqlDataSource_SvcProgramFileList" CellPadding="1" CellSpacing="3"
                    OnRowDataBound="GridView_ProgramFileList_RowDataBound"
                    OnRowDeleting="GridView_SvcProgramFileList_RowDeleting"
                    OnRowUpdating="GridView_SvcProgramFileList_RowUpdating">
                    <Columns>
                        <asp:BoundField DataField="SvcProgramFileID" HeaderText="ID" ReadOnly="True" />
                        <asp:TemplateField HeaderText="<%$ Resources:StrResources, ExecutableFile %>">
                            <EditItemTemplate>
                                <asp:TextBox ID="TextBox_SvcProgramFile" runat="server" Text='<%# Bind("SvcProgramFile") %>'></asp:TextBox>
                            </EditItemTemplate>
                            <ItemTemplate>
                                <asp:Label ID="LabelSvcProgramFile" runat="server" Text='<%# Bind("SvcProgramFile") %>'></asp:Label>
                            </ItemTemplate>
                        </asp:TemplateField>
                        <asp:CommandField ButtonType="Button" ShowEditButton="True" />
                        <asp:CommandField ButtonType="Button" ShowDeleteButton="True" />
                    </Columns>
                    <FooterStyle BackColor="#990000" Font-Bold="True" ForeColor="White" />
                    <RowStyle BackColor="#F5FFFF" ForeColor="#333333" HorizontalAlign="Center" />
                    <SelectedRowStyle BackColor="#90FFFF" Font-Bold="False" ForeColor="Navy" />
                    <PagerStyle BackColor="#90FFFF" ForeColor="#333333" HorizontalAlign="Center" />
                    <HeaderStyle BackColor="#0000F0" Font-Bold="True" ForeColor="White" />
                    <AlternatingRowStyle BackColor="White" />
                </asp:GridView>
                <asp:SqlDataSource ID="SqlDataSource_SvcProgramFileList" runat="server"
                    ConnectionString="<%$ ConnectionStrings:skConnectionString %>"
                    ProviderName="System.Data.SqlClient"
                    SelectCommand="SELECT SvcProgramFileID, SvcProgramFile FROM SK_SvcProgramFileList"
                    UpdateCommand="UPDATE SK_SvcProgramFileList SET SvcProgramFile = @SvcProgramFile WHERE (0 = 1)"
                    DeleteCommand="DELETE FROM SK_SvcProgramFileList WHERE (0 = 1)">
                    <UpdateParameters>
                        <asp:Parameter Name="SvcProgramFile" />
                    </UpdateParameters>
                </asp:SqlDataSource>
            </td>
        </tr>
    </table>
</asp:Content>
