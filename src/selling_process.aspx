<%@ Page Title="عمليات البيع" Language="C#" MasterPageFile="~/Site1.Master" AutoEventWireup="true" CodeBehind="selling_process.aspx.cs" Inherits="WebApplication1.selling_process" %>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:Panel ID="Panel1" runat="server">
        <asp:Panel ID="Panel3" runat="server">
            <asp:Button ID="Button6" runat="server" Text="عملية بيع جديدة" OnClick="Button6_Click" />
            <asp:Button ID="Button7" runat="server" Text="أرباح العملاء" OnClick="Button7_Click" />
        </asp:Panel>
    </asp:Panel>
    <asp:Panel ID="Panel2" runat="server">
        <asp:GridView ID="GridView4" runat="server">
            <Columns>
                <asp:TemplateField><ItemTemplate>
                    <asp:CheckBox ID="CheckBox_grid" runat="server" AutoPostBack="true" OnCheckedChanged="CheckBox22_grid_SelectedIndexChanged" />
                    <asp:Label ID="Labelid_process_selling" runat="server" Text='<%# Eval("id_process_selling") %>' />
                </ItemTemplate></asp:TemplateField>
            </Columns>
        </asp:GridView>
        <asp:GridView ID="GridView5" runat="server" Visible="false" />
    </asp:Panel>
    <asp:GridView ID="GridView2" runat="server" AutoGenerateColumns="false" Visible="false">
        <Columns>
            <asp:TemplateField><ItemTemplate><asp:CheckBox ID="CheckBox_grid" runat="server" AutoPostBack="true" OnCheckedChanged="CheckBox_grid_SelectedIndexChanged" /></ItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="م"><ItemTemplate><asp:Label ID="Label_id" runat="server" Text='<%# Eval("id_process") %>' /></ItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="العملة"><ItemTemplate><asp:Label ID="Label_curency" runat="server" Text='<%# Eval("_currency") %>' /></ItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="الكمية"><ItemTemplate><asp:Label ID="Label_buying" runat="server" Text='<%# Eval("_buying") %>' /></ItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="السعر بالجنيه"><ItemTemplate><asp:Label ID="Label__currency" runat="server" Text='<%# Eval("currency_amount") %>' /></ItemTemplate></asp:TemplateField>
        </Columns>
    </asp:GridView>
    <asp:GridView ID="GridView1" runat="server" Visible="false" />
    <asp:GridView ID="GridView3" runat="server" />
    <asp:Button ID="Button1" runat="server" Text="Button1" OnClick="Button1_Click" />
    <asp:DropDownList ID="DropDownList4" runat="server" />
    <asp:DropDownList ID="DropDownList5" runat="server" />
    <asp:Panel ID="Panel7" runat="server" Visible="false">
        التكلفة: <asp:TextBox ID="UserName" runat="server" />
        <asp:Label ID="Label11" runat="server" Text="المصاريف:" /><asp:TextBox ID="TextBox2" runat="server" />
        <asp:Label ID="Label1" runat="server" Text="سعر البيع:" /><asp:TextBox ID="TextBox1" runat="server" />
        <asp:Label ID="Label2" runat="server" Text="العملة / الكمية:" /><asp:TextBox ID="TextBox3" runat="server" /><asp:TextBox ID="TextBox4" runat="server" />
        <asp:Button ID="Button3" runat="server" Text="تسجيل البيع" OnClick="Button3_Click" />
        <asp:Button ID="Button4" runat="server" Text="Button4" OnClick="Button4_Click" />
        <asp:Button ID="Button5" runat="server" Text="معاينة الأرباح" OnClick="Button5_Click" />
        <asp:DropDownList ID="DropDownList1" runat="server" />
        <asp:DropDownList ID="DropDownList2" runat="server" />
        <asp:DropDownList ID="DropDownList3" runat="server" />
        <asp:DropDownList ID="DropDownList6" runat="server" />
        <asp:DropDownList ID="DropDownList7" runat="server" />
    </asp:Panel>
    <asp:Button ID="Button2" runat="server" Text="بيع" Visible="false" OnClick="Button2_Click" />
</asp:Content>
