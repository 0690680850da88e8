<%@ Page Language="C#" MasterPageFile="~/Site.master" AutoEventWireup="true" CodeBehind="IncFslNoList.aspx.cs" Inherits="Settings_IncFslNoList" Culture="auto" UICulture="auto" %>

<asp:Content ID="Content1" ContentPlaceHolderID="MainContent" runat="Server">
    <asp:Label ID="Label4" runat="server" Text="<%$ Resources:StrResources, LabelSubStringNo %>"></asp:Label>
    <br />
    <asp:Label ID="LabelComment" runat="server" Text="<%$ Resources:StrResources, EntryFormat %>"></asp:Label>
    <br />
    <asp:TextBox ID="TextBox_SubStringNo" runat="server"></asp:TextBox>
    <asp:Button ID="Button_AddSubStringNo" runat="server" Text="<%$ Resources:StrResources, ButtonAdd %>" OnClick="Button_AddSubStringNo_Click" />
    <asp:Label ID="LabelStatus1" runat="server" Text=""></asp:Label>
    <asp:GridView ID="GridView_SubStringNo" runat="server" AutoGenerateColumns="False" CellPadding="1" CellSpacing="3"
        DataSourceID="SqlDataSource_SubStringNo"
        OnRowDataBound="GridView_SubStringNo_RowDataBound"
        OnRowDeleting="GridView_SubStringNo_RowDeleting"
        OnRowUpdating="GridView_SubStringNo_RowUpdating">
        <Columns>
            <asp:BoundField DataField="SubStrNoID" HeaderText="ID" ReadOnly="True" />
            <asp:TemplateField HeaderText="<%$ Resources:StrResources, SubString %>">
                <EditItemTemplate>
                    <asp:TextBox ID="TextBox_SubStringNo" runat="server" Text='<%# Bind("SubStringNo") %>'></asp:TextBox>
                </EditItemTemplate>
                <ItemTemplate>
                    <asp:Label ID="LabelSubStringNo" runat="server" Text='<%# Bind("SubStringNo") %>'></asp:Label>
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
    <asp:SqlDataSource ID="SqlDataSource_SubStringNo" runat="server"
        ConnectionString="<%$ ConnectionStrings:skConnectionString %>"
        ProviderName="System.Data.SqlClient"
        SelectCommand="SELECT SubStrNoID, SubStringNo FROM SK_IncFslNoList"
        UpdateCommand="UPDATE SK_IncFslNoList SET SubStringNo = @SubStringNo WHERE (0 = 1)"
        DeleteCommand="DELETE FROM SK_IncFslNoList WHERE (0 = 1)">
        <UpdateParameters>
            <asp:Parameter Name="SubStringNo" />
        </UpdateParameters>
    </asp:SqlDataSource>
</asp:Content>
