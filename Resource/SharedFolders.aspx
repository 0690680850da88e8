<%@ Page Language="C#" MasterPageFile="~/Site.master" CodeBehind="SharedFolders.aspx.cs" Inherits="Resource_SharedFolders" Culture="auto" UICulture="auto" %>

<asp:Content ID="Content1" ContentPlaceHolderID="MainContent" runat="server">
    <asp:MultiView ID="MultiView1" runat="server">
        <asp:View ID="View4" runat="server">
            <asp:CheckBox ID="CheckBox_ShowServersOnly" runat="server" AutoPostBack="True" Checked="True"
                Text="<%$ Resources:StrResources, ShowServersOnly %>" OnCheckedChanged="CheckBox_ShowServersOnly_CheckedChanged" />
            <asp:CheckBox ID="CheckBox_ShowHiddenShares" runat="server" AutoPostBack="True" Checked="False"
                Text="<%$ Resources:StrResources, ShowHiddenShares %>" OnCheckedChanged="CheckBox_ShowHiddenShares_CheckedChanged" />
            <table border="1">
                <tr>
                    <td style="width: 200px" align="left">
                        <asp:Literal ID="Literal9" runat="server" Text="<%$ Resources:StrResources, Computer %>" />
                    </td>
                    <td style="width: 200px" align="left">
                        <asp:Literal ID="Literal3" runat="server" Text="<%$ Resources:StrResources, SharedFolder %>" />
                    </td>
                    <td style="width: 200px" align="left">
                        <asp:Literal ID="Literal4" runat="server" Text="<%$ Resources:StrResources, SecrecyLevel %>" />
                    </td>
                    <td style="width: 400px" align="left">
                        <asp:Literal ID="Literal10" runat="server" Text="<%$ Resources:StrResources, Description %>" />
                    </td>
                </tr>
                <tr>
                    <td style="width: 200px" align="left">
                        <asp:DropDownList ID="DropDownList_Computers1" runat="server" AutoPostBack="True" Width="200px"
                            DataSourceID="SqlDataSource_ComputerList" DataTextField="CompName" DataValueField="CompID"
                            OnSelectedIndexChanged="DropDownList_Computers1_SelectedIndexChanged" />
                    </td>
                    <td style="width: 200px" align="left">
                        <asp:DropDownList ID="DropDownList_InfoShare" runat="server" Width="200px" />
                        <asp:TextBox ID="TextBox_InfoShare" runat="server" Width="200px" />
                    </td>
                    <td style="width: 200px" align="left">
                        <asp:DropDownList ID="DropDownList_InfoShareLevelList" runat="server" Width="200px"
                            DataSourceID="SqlDataSource_LevelList" DataTextField="LevelName" DataValueField="LevelID" />
                    </td>
                    <td style="width: 400px" align="left">
                        <asp:TextBox ID="TextBox_InfoShareDescription" runat="server" Width="400px" Height="40px" />
                    </td>
                </tr>
                <tr>
                    <td style="width: 200px" align="left">
                        <asp:Button ID="Button_NewInfoShare" runat="server" Enabled="False"
                            Text="<%$ Resources:StrResources, ButtonAdd %>" OnClick="Button_NewResource_Click" />
                    </td>
                </tr>
            </table>
            <br />
            <asp:Label ID="LabelPageSize" runat="server" Text="<%$ Resources:StrResources, PageSize %>" />
            <asp:TextBox ID="TextBox_InfoSharePageSize" runat="server" Width="60px" />
            <asp:Button ID="Button_ApplyInfoSharePageSize" runat="server"
                Text="<%$ Resources:StrResources, ButtonApply %>" OnClick="Button_ApplyInfoSharePageSize_Click" />
            <br />
            <asp:GridView ID="GridView_InfoShare" runat="server" DataSourceID="SqlDataSource_InfoShareList"
                AutoGenerateColumns="False" AllowPaging="True" AllowSorting="True" CellPadding="1" CellSpacing="3"
                OnRowDeleting="GridView_RowDeleting" OnRowUpdating="GridView_RowUpdating"
                OnRowCreated="GridView_RowCreated" OnRowDataBound="GridView_InfoShare_RowDataBound">
                <Columns>
                    <asp:BoundField DataField="InfoShareID" HeaderText="ID" ReadOnly="True" />
                    <asp:BoundField DataField="CompName" HeaderText="<%$ Resources:StrResources, Server %>" ReadOnly="True" SortExpression="CompName" />
                    <asp:TemplateField HeaderText="<%$ Resources:StrResources, SharedFolder %>" SortExpression="InfoShareName">
                        <EditItemTemplate>
                            <asp:TextBox ID="TextBox_InfoShareName" runat="server" Text='<%# Bind("InfoShareName") %>' />
                        </EditItemTemplate>
                        <ItemTemplate>
                            <asp:Label ID="Label1" runat="server" Text='<%# Bind("InfoShareName") %>' />
                        </ItemTemplate>
                    </asp:TemplateField>
                    <asp:BoundField DataField="InfoShareLevelID" HeaderText="InfoShareLevelID" ReadOnly="True" Visible="False" />
                    <asp:TemplateField HeaderText="<%$ Resources:StrResources, SecrecyLevel %>" SortExpression="InfoShareLevelID">
                        <EditItemTemplate>
                            <asp:DropDownList ID="DropDownList_Levels" runat="server" DataSourceID="SqlDataSource_LevelList"
                                DataTextField="LevelName" DataValueField="LevelID" SelectedValue='<%# Bind("InfoShareLevelID") %>' />
                        </EditItemTemplate>
                        <ItemTemplate>
                            <asp:Label ID="Label2" runat="server" Text='<%# Bind("InfoShareLevelName") %>' />
                        </ItemTemplate>
                    </asp:TemplateField>
                    <asp:TemplateField HeaderText="<%$ Resources:StrResources, Description %>" SortExpression="InfoShareName">
                        <EditItemTemplate>
                            <asp:TextBox ID="TextBox_InfoShareDescription" runat="server" Text='<%# Bind("InfoShareDescription") %>' />
                        </EditItemTemplate>
                        <ItemTemplate>
                            <asp:Label ID="Label3" runat="server" Text='<%# Bind("InfoShareDescription") %>' />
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
            <asp:SqlDataSource ID="SqlDataSource_InfoShareList" runat="server"
                ConnectionString="<%$ ConnectionStrings:skConnectionString %>"
                SelectCommand="SELECT InfoShareID, InfoShareName FROM SK_InfoShareList WHERE (0 = 1)"
                UpdateCommand="UPDATE SK_InfoShareList SET InfoShareName = @InfoShareName, InfoShareLevelID = @InfoShareLevelID WHERE (0 = 1)"
                DeleteCommand="DELETE FROM SK_InfoShareList WHERE (0 = 1)">
                <UpdateParameters>
                    <asp:Parameter Name="InfoShareName" />
                    <asp:Parameter Name="InfoShareLevelID" />
                    <asp:Parameter Name="InfoShareDescription" />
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
