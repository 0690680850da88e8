<%@ Page Language="C#" MasterPageFile="~/Site.master" AutoEventWireup="true" CodeBehind="SvcPorts.aspx.cs" Inherits="Resource_SvcPorts" Culture="auto" UICulture="auto" %>

<asp:Content ID="Content1" ContentPlaceHolderID="MainContent" runat="server">
    <asp:MultiView ID="MultiView1" runat="server">
        <asp:View ID="View4" runat="server">
            <asp:CheckBox ID="CheckBox_ShowServersOnly" runat="server" AutoPostBack="True" Checked="True"
                Text="<%$ Resources:StrResources, ShowServersOnly %>" OnCheckedChanged="CheckBox_ShowServersOnly_CheckedChanged" />
            <table>
                <tr>
                    <td style="width: 200px" align="left">
                        <asp:Literal ID="Literal1" runat="server" Text="<%$ Resources:StrResources, Computer %>" />
                    </td>
                    <td style="width: 200px" align="left">
                        <asp:Literal ID="Literal5" runat="server" Text="<%$ Resources:StrResources, Port %>" />
                    </td>
                    <td style="width: 200px" align="left">
                        <asp:Literal ID="Literal6" runat="server" Text="<%$ Resources:StrResources, SecrecyLevel %>" />
                    </td>
                    <td style="width: 400px" align="left">
                        <asp:Literal ID="Literal11" runat="server" Text="<%$ Resources:StrResources, Description %>" />
                    </td>
                </tr>
                <tr>
                    <td style="width: 200px" align="left">
                        <asp:DropDownList ID="DropDownList_Computers3" runat="server" Width="150px"
                            DataSourceID="SqlDataSource_ComputerList" DataTextField="CompName" DataValueField="CompID" />
                    </td>
                    <td style="width: 200px" align="left">
                        <asp:TextBox ID="TextBox_SvcPort" runat="server" />
                    </td>
                    <td style="width: 200px" align="left">
                        <asp:DropDownList ID="DropDownList_SvcPortLevelList" runat="server"
                            DataSourceID="SqlDataSource_LevelList" DataTextField="LevelName" DataValueField="LevelID" />
                    </td>
                    <td style="width: 400px" align="left">
                        <asp:TextBox ID="TextBox_SvcPortDescription" runat="server" />
                    </td>
                </tr>
                <tr>
                    <td style="width: 200px" align="left">
                        <asp:Button ID="Button_NewSvcPort" runat="server" Enabled="False"
                            Text="<%$ Resources:StrResources, ButtonAdd %>" OnClick="Button_NewResource_Click" />
                    </td>
                </tr>
            </table>
            <br />
            <asp:Label ID="Label4" runat="server" Text="<%$ Resources:StrResources, PageSize %>" />
            <asp:TextBox ID="TextBox_SvcPortPageSize" runat="server" Width="60px" />
            <asp:Button ID="Button_ApplySvcPortPageSize" runat="server"
                Text="<%$ Resources:StrResources, ButtonApply %>" OnClick="Button_ApplySvcPortPageSize_Click" />
            <br />
            <asp:GridView ID="GridView_SvcPort" runat="server" DataSourceID="SqlDataSource_SvcPortList"
                AutoGenerateColumns="False" AllowPaging="True" AllowSorting="True" CellPadding="1" CellSpacing="3"
                OnRowDeleting="GridView_RowDeleting" OnRowUpdating="GridView_RowUpdating"
                OnRowCreated="GridView_RowCreated" OnRowDataBound="GridView_SvcPort_RowDataBound">
                <Columns>
                    <asp:BoundField DataField="SvcPortID" HeaderText="ID" ReadOnly="True" />
                    <asp:BoundField DataField="CompName" HeaderText="<%$ Resources:StrResources, Server %>" ReadOnly="True" SortExpression="CompName" />
                    <asp:TemplateField HeaderText="<%$ Resources:StrResources, Port %>" SortExpression="SvcPortNumber">
                        <EditItemTemplate>
                            <asp:TextBox ID="TextBox_SvcPortNumber" runat="server" Text='<%# Bind("SvcPortNumber") %>' />
                        </EditItemTemplate>
                        <ItemTemplate>
                            <asp:Label ID="Label5" runat="server" Text='<%# Bind("SvcPortNumber") %>' />
                        </ItemTemplate>
                    </asp:TemplateField>
                    <asp:BoundField DataField="SvcPortLevelID" HeaderText="SvcPortLevelID" ReadOnly="True" Visible="False" />
                    <asp:TemplateField HeaderText="<%$ Resources:StrResources, SecrecyLevel %>" SortExpression="SvcPortLevelID">
                        <EditItemTemplate>
                            <asp:DropDownList ID="DropDownList_Levels" runat="server" DataSourceID="SqlDataSource_LevelList"
                                DataTextField="LevelName" DataValueField="LevelID" SelectedValue='<%# Bind("SvcPortLevelID") %>' />
                        </EditItemTemplate>
                        <ItemTemplate>
                            <asp:Label ID="Label6" runat="server" Text='<%# Bind("SvcPortLevelName") %>' />
                        </ItemTemplate>
                    </asp:TemplateField>
                    <asp:TemplateField HeaderText="<%$ Resources:StrResources, Description %>" SortExpression="SvcPortDescription">
                        <EditItemTemplate>
                            <asp:TextBox ID="TextBox_SvcPortDescription" runat="server" Text='<%# Bind("SvcPortDescription") %>' />
                        </EditItemTemplate>
                        <ItemTemplate>
                            <asp:Label ID="Label7" runat="server" Text='<%# Bind("SvcPortDescription") %>' />
                        </ItemTemplate>
                    </asp:TemplateField>
                    <asp:CommandField ShowEditButton="True" ButtonType="Button" />
                    <asp:CommandField ShowDeleteButton="True" ButtonType="Button" />
                </Columns>
                <FooterStyle BackColor="#990000" Font-Bold="True" ForeColor="White" />
                <RowStyle BackColor="#F5FFFF" ForeColor="#333333" HorizontalAlign="Center" />
                <SelectedRowStyle BackColor="#90FFFF" Font-Bold="False" ForeColor="Navy" />
                <PagerStyle BackColor="#90FFFF" ForeColor="#333333" HorizontalAlign="Center" />
                <HeaderStyle BackColor="#0000F0" Font-Bold="True" ForeColor="White" />
                <AlternatingRowStyle BackColor="White" />
            </asp:GridView>
            <asp:SqlDataSource ID="SqlDataSource_SvcPortList" runat="server"
                ConnectionString="<%$ ConnectionStrings:skConnectionString %>"
                SelectCommand="SELECT SvcPortID, SvcPortNumber FROM SK_SvcPortList WHERE (0 = 1)"
                UpdateCommand="UPDATE SK_SvcPortList SET SvcPortNumber = @SvcPortNumber, SvcPortLevelID = @SvcPortLevelID WHERE (0 = 1)"
                DeleteCommand="DELETE FROM SK_SvcPortList WHERE (0 = 1)">
                <UpdateParameters>
                    <asp:Parameter Name="SvcPortNumber" />
                    <asp:Parameter Name="SvcPortLevelID" />
                    <asp:Parameter Name="SvcPortDescription" />
                </UpdateParameters>
            </asp:SqlDataSource>
            <asp:SqlDataSource ID="SqlDataSource_LevelList" runat="server"
                ConnectionString="<%$ ConnectionStrings:skConnectionString %>"
                SelectCommand="SELECT [LevelID], [LevelName] FROM [SK_LevelList]" />
            <asp:SqlDataSource ID="SqlDataSource_ComputerList" runat="server"
                ConnectionString="<%$ ConnectionStrings:skConnectionString %>"
                SelectCommand="SELECT [CompID], [CompName] FROM [SK_ComputerList] ORDER BY CompName" />
        </asp:View>
        <asp:View ID="View5" runat="server">
            <asp:Label ID="Label12" runat="server" Text="<%$ Resources:StrResources, AccessDenyed %>" />
        </asp:View>
    </asp:MultiView>
</asp:Content>
