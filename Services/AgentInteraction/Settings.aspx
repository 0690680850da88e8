<%@ Page Title="SecrecyKeeper: Settings" Language="C#" MasterPageFile="~/Site1.master" AutoEventWireup="true" CodeBehind="Settings.aspx.cs" Inherits="ASP.AgentInteraction_Settings" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:Label ID="Label1" runat="server" Text="ual,nal,rmal,pal"></asp:Label><br />
    <asp:Label ID="Label_UL" runat="server" Text=""></asp:Label><br />
    <br />
    <asp:Label ID="Label2" runat="server" Text="a_com,a_lpt,a_ps2,a_irda,a_bt,a_usb,e_scan,e_hid,e_prn,e_modem,e_usbstor,e_cddvd"></asp:Label><br />
    <asp:Label ID="Label_DAM" runat="server" Text=""></asp:Label><br />
    <br />
    <asp:Label ID="Label3" runat="server" Text="Computer Security Level"></asp:Label><br />
    <asp:Label ID="Label_CSL" runat="server" Text=""></asp:Label><br />
    <br />
    <asp:Label ID="Label4" runat="server" Text="Agent Working Settings"></asp:Label><br />
    <asp:Label ID="Label_AWS" runat="server" Text=""></asp:Label><br />
    <br />
    <asp:Label ID="Label5" runat="server" Text="Info Share Secrecy Levels"></asp:Label><br />
    <asp:Label ID="Label_ISSL" runat="server" Text=""></asp:Label><br />
    <br />
    <asp:Label ID="Label6" runat="server" Text="Info Port Secrecy Levels"></asp:Label><br />
    <asp:Label ID="Label_IPSL" runat="server" Text=""></asp:Label><br />
    <br />
    <asp:Label ID="Label7" runat="server" Text="Service Port Secrecy Levels"></asp:Label><br />
    <asp:Label ID="Label_SPSL" runat="server" Text=""></asp:Label><br />
    <br />
    <asp:Label ID="Label8" runat="server" Text="License"></asp:Label><br />
    <asp:Label ID="Label_License" runat="server" Text=""></asp:Label><br />
    <br />
    <asp:Label ID="Label9" runat="server" Text="Increase Fsl No List"></asp:Label><br />
    <asp:Label ID="Label_IFslNL" runat="server" Text=""></asp:Label><br />
    <br />
    <asp:Label ID="Label10" runat="server" Text="Increase Fsl Yes List"></asp:Label><br />
    <asp:Label ID="Label_IFslYL" runat="server" Text=""></asp:Label><br />
    <br />
    <asp:Label ID="Label11" runat="server" Text="Increase Excption Fsl Yes List"></asp:Label><br />
    <asp:Label ID="Label_IEFslYL" runat="server" Text=""></asp:Label><br />
    <br />
    <asp:Label ID="Label12" runat="server" Text="Level List"></asp:Label><br />
    <asp:Label ID="Label_LL" runat="server" Text=""></asp:Label><br />
    <br />
    <asp:Label ID="Label13" runat="server" Text="Net Program File List"></asp:Label><br />
    <asp:Label ID="Label_NPFL" runat="server" Text=""></asp:Label><br />
    <br />
    <asp:Label ID="Label14" runat="server" Text="Service Program File List"></asp:Label><br />
    <asp:Label ID="Label_SPFL" runat="server" Text=""></asp:Label><br />
</asp:Content>
