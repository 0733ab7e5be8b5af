<%@ Page Title="العملات" Language="C#" MasterPageFile="~/Site1.Master" AutoEventWireup="true" CodeBehind="WebForm1.aspx.cs" Inherits="WebApplication1.WebForm1" %>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:DropDownList ID="DropDownList4" runat="server" AutoPostBack="true" OnSelectedIndexChanged="DropDownList1_SelectedIndexChanged" />
    <asp:Label ID="Label2" runat="server" Visible="false" />
    <asp:Panel ID="Panel6" runat="server">
        <asp:Label ID="Label6" runat="server" Text="عملة جديدة:" />
        <asp:TextBox ID="TextBox9" runat="server" />
        <asp:Button ID="Button3" runat="server" Text="إضافة" OnClick="Button1_Click" />
    </asp:Panel>
</asp:Content>
