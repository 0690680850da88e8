<%@ Page Language="C#" MasterPageFile="~/Site.master" AutoEventWireup="true" CodeBehind="Admins.aspx.cs" Inherits="Settings_Admins" Culture="auto" UICulture="auto" %>
<asp:Content ID="Content1" ContentPlaceHolderID="MainContent" runat="server">
    <br />
    <br />
    <asp:MultiView ID="MultiView1" runat="server">
        <asp:View ID="View1" runat="server">
            <table style="width: 710px">
                <tr>
                    <td style="width: 200px" align="left">
                        <asp:GridView ID="GridView_AdminList" runat="server" DataSourceID="SqlDataSource_AdminList"
                            AutoGenerateColumns="False" CellPadding="1" CellSpacing="3"
                            OnSelectedIndexChanged="GridView_AdminList_SelectedIndexChanged">
                            <Columns>
                                <asp:BoundField DataField="AdminID" HeaderText="ID" InsertVisible="False" />
                                <asp:BoundField DataField="AdminName" HeaderText="<%$ Resources:StrResources, Administrator %>" />
                                <asp:CommandField ButtonType="Button" ShowSelectButton="True" />
                            </Columns>
                            <FooterStyle BackColor="#990000" Font-Bold="True" ForeColor="White" />
                            <RowStyle BackColor="#F5FFFF" ForeColor="#333333" HorizontalAlign="Center" />
                            <SelectedRowStyle BackColor="#90FFFF" Font-Bold="False" ForeColor="Navy" />
                            <PagerStyle BackColor="LightCyan" ForeColor="#333333" HorizontalAlign="Center" />
                            <HeaderStyle BackColor="#0000F0" Font-Bold="True" ForeColor="White" />
                            <AlternatingRowStyle BackColor="White" />
                        </asp:GridView>
                    </td>
                    <td style="width: 708px" align="left">
                        <asp:CheckBoxList ID="CheckBox_RightList" runat="server" DataSourceID="SqlDataSource_AccessRightList"
                            DataValueField="AccessRightID" Enabled="False" Width="400px"
                            DataTextField="<%$ Resources:StrResources, AccessRightName %>">
                        </asp:CheckBoxList>
                        <table style="width: 300px">
                            <tr>
                                <td align="center" style="width: 150px">
                                    <asp:Button ID="Button_AddAdmin" runat="server" Enabled="False" Width="150px"
                                        Text="<%$ Resources:StrResources, Add %>" OnClick="Button_AddAdmin_Click" />
                                </td>
                                <td align="center" style="width: 150px">
                                    <asp:Button ID="Button_ChangeAdmin" runat="server" Enabled="False" Width="150px"
                                        Text="<%$ Resources:StrResources, Edit %>" OnClick="Button_ChangeAdmin_Click" />
                                </td>
                            </tr>
                            <tr>
                                <td align="center" style="width: 150px">
                                    <asp:Button ID="Button_DeleteAdmin" runat="server" Enabled="False" Width="150px"
                                        Text="<%$ Resources:StrResources, Delete %>" OnClick="Button_DeleteAdmin_Click" />
                                </td>
                                <td align="center" style="width: 150px">
                                    <asp:Button ID="Button_Save" runat="server" Enabled="False" Width="150px"
                                        Text="<%$ Resources:StrResources, Save %>" OnClick="Button_Save_Click" />
                                </td>
                            </tr>
                        </table>
                    </td>
                </tr>
            </table>
            <asp:SqlDataSource ID="SqlDataSource_AccessRightList" runat="server"
                ConnectionString="<%$ ConnectionStrings:skConnectionString %>"
                SelectCommand="SELECT [AccessRightID], [AccessRightName] FROM [SK_AccessRightList]">
            </asp:SqlDataSource>
            <asp:SqlDataSource ID="SqlDataSource_AdminList" runat="server"
                ConnectionString="<%$ ConnectionStrings:skConnectionString %>"
                SelectCommand="SELECT [AdminID], [AdminName] FROM [SK_AdminList]">
            </asp:SqlDataSource>
        </asp:View>
        <asp:View ID="View2" runat="server">
            <table style="width: 500px">
                <tr>
                    <td align="center">
                        <asp:Label ID="LabelActionName" runat="server"></asp:Label>
                    </td>
                </tr>
            </table>
            <table style="width: 500px">
                <tr>
                    <td style="width: 250px" align="left">
                        <asp:Label ID="Label1" runat="server" Text="<%$ Resources:StrResources, Name %>"></asp:Label>
                    </td>
                    <td style="width: 250px" align="left">
                        <asp:TextBox ID="TextBox_AdminName" runat="server"></asp:TextBox>
                    </td>
                </tr>
                <tr>
                    <td style="width: 250px" align="left">
                        <asp:Label ID="Label2" runat="server" Text="<%$ Resources:StrResources, Password %>"></asp:Label>
                    </td>
                    <td style="width: 250px" align="left">
                        <asp:TextBox ID="TextBox_Password1" runat="server" TextMode="Password"></asp:TextBox>
                    </td>
                </tr>
                <tr>
                    <td style="width: 250px" align="left">
                        <asp:Label ID="Label3" runat="server" Text="<%$ Resources:StrResources, Password2 %>"></asp:Label>
                    </td>
                    <td style="width: 250px" align="left">
                        <asp:TextBox ID="TextBox_Password2" runat="server" TextMode="Password"></asp:TextBox>
                    </td>
                </tr>
            </table>
            <table style="width: 500px">
                <tr>
                    <td style="width: 500px" align="center">
                        <asp:Button ID="Button_AdminListSave" runat="server" Text="" OnClick="Button_AdminListSave_Click" />
                        <asp:Button ID="Button_Return" runat="server" Text="Назад" OnClick="Button_Return_Click" />
                    </td>
                </tr>
                <tr>
                    <td style="width: 500px" align="center">
                        <asp:Label ID="LabelStatus" runat="server" Text=""></asp:Label>
                    </td>
                </tr>
            </table>
        </asp:View>
    </asp:MultiView>
</asp:Content>
