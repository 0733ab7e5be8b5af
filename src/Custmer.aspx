<%@ Page Title="العملاء" Language="C#" MasterPageFile="~/Site1.Master" AutoEventWireup="true" CodeBehind="Custmer.aspx.cs" Inherits="WebApplication1.Custmer" %>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:Panel ID="Panel5" runat="server">
        <asp:Button ID="Button_Add_custmer_View" runat="server" Text="إضافة عميل" OnClick="Add_Buying_Click" />
        <asp:Button ID="Button_Add_Buying_View" runat="server" Text="إضافة مبلغ لعملية شراء" OnClick="Button_Add_Buying_View_Click" />
        <asp:Button ID="Button8" runat="server" Text="العملاء" OnClick="Button8_Click" />
        <asp:Button ID="Button_Edit_View" runat="server" Text="تعديل" Visible="false" OnClick="Button_Edit_View_Click" />
        <asp:Button ID="Button_Delete_View" runat="server" Text="حذف" Visible="false" OnClick="Button_Delete_View_Click" />
    </asp:Panel>
    <asp:Panel ID="Panel3" runat="server">اختر عميلا من القائمة</asp:Panel>
    <asp:Panel ID="Panel2" runat="server" Visible="false">
        <asp:Label ID="Label13" runat="server" Text="العملة:" /><asp:TextBox ID="TextBox3" runat="server" />
        <asp:Label ID="Label14" runat="server" Text="الكمية:" /><asp:TextBox ID="TextBox4" runat="server" />
        <asp:Label ID="Label15" runat="server" Text="السعر بالجنيه:" /><asp:TextBox ID="TextBox6" runat="server" />
        <asp:TextBox ID="hidden" runat="server" Visible="false" />
        المبلغ: <asp:TextBox ID="TextBox1" runat="server" />
        العميل: <asp:TextBox ID="TextBox2" runat="server" />
        <asp:Button ID="Button2" runat="server" Text="إضافة المبلغ" OnClick="Button2_Click" />
    </asp:Panel>
    <asp:Panel ID="Panel4" runat="server">
        <asp:GridView ID="GridView2" runat="server" AutoGenerateColumns="false">
            <Columns>
                <asp:TemplateField><ItemTemplate><asp:CheckBox ID="CheckBox_grid" runat="server" AutoPostBack="true" OnCheckedChanged="CheckBox_grid_SelectedIndexChanged" /></ItemTemplate></asp:TemplateField>
                <asp:TemplateField HeaderText="م"><ItemTemplate><asp:Label ID="Label_id" runat="server" Text='<%# Eval("id_user") %>' /></ItemTemplate></asp:TemplateField>
                <asp:TemplateField HeaderText="الاسم"><ItemTemplate><asp:Label ID="Label_name" runat="server" Text='<%# Eval("name") %>' /></ItemTemplate></asp:TemplateField>
                <asp:TemplateField HeaderText="الرصيد"><ItemTemplate><asp:Label ID="Label_balance" runat="server" Text='<%# Eval("ballance") %>' /></ItemTemplate></asp:TemplateField>
                <asp:TemplateField HeaderText="اسم المستخدم"><ItemTemplate><asp:Label ID="Label__username" runat="server" Text='<%# Eval("_username") %>' /></ItemTemplate></asp:TemplateField>
                <asp:TemplateField HeaderText="كلمة المرور"><ItemTemplate><asp:Label ID="Label__password" runat="server" Text='<%# Eval("_password") %>' /></ItemTemplate></asp:TemplateField>
                <asp:TemplateField HeaderText="نسبة المكتب %"><ItemTemplate><asp:Label ID="Label__nesbt_admin" runat="server" Text='<%# Eval("_nesbt_admin") %>' /></ItemTemplate></asp:TemplateField>
            </Columns>
        </asp:GridView>
    </asp:Panel>
    <asp:Panel ID="Panel1" runat="server" Visible="false">
        <asp:GridView ID="GridView_buying_process" runat="server" AutoGenerateColumns="false" DataKeyNames="id_process">
            <Columns>
                <asp:TemplateField><ItemTemplate><asp:CheckBox ID="CheckBox3_grid" runat="server" AutoPostBack="true" OnCheckedChanged="CheckBox3_grid_SelectedIndexChanged" /></ItemTemplate></asp:TemplateField>
                <asp:TemplateField HeaderText="العملة"><ItemTemplate><asp:Label ID="Label_currency" runat="server" Text='<%# Eval("_currency") %>' /></ItemTemplate></asp:TemplateField>
                <asp:TemplateField HeaderText="الكمية"><ItemTemplate><asp:Label ID="Label_buying" runat="server" Text='<%# Eval("_buying") %>' /></ItemTemplate></asp:TemplateField>
                <asp:TemplateField HeaderText="التاريخ"><ItemTemplate><asp:Label ID="Label_date" runat="server" Text='<%# Eval("_day") + "/" + Eval("_month") + "/" + Eval("_year") %>' /></ItemTemplate></asp:TemplateField>
                <asp:TemplateField HeaderText="السعر بالجنيه"><ItemTemplate><asp:Label ID="Label_currency_amount" runat="server" Text='<%# Eval("currency_amount") %>' /></ItemTemplate></asp:TemplateField>
            </Columns>
        </asp:GridView>
    </asp:Panel>
    <asp:Panel ID="Panel6" runat="server" Visible="false">
        <asp:Label ID="Label5" runat="server" Text="الاسم:" /><asp:TextBox ID="TextBox10" runat="server" />
        <asp:Label ID="Label4" runat="server" Text="الرصيد:" /><asp:TextBox ID="TextBox7" runat="server" />
        <asp:Label ID="Label2" runat="server" Text="اسم المستخدم / كلمة المرور:" /><asp:TextBox ID="TextBox8" runat="server" /><asp:TextBox ID="TextBox9" runat="server" />
        <asp:Label ID="Label1" runat="server" Text="نسبة المكتب %:" /><asp:TextBox ID="TextBox11" runat="server" />
        <asp:Button ID="Button6" runat="server" Text="حفظ" OnClick="Button6_Click" />
    </asp:Panel>
    <asp:Panel ID="Panel7" runat="server" Visible="false">
        <asp:Label ID="Label6" runat="server" Text="الاسم:" /><asp:TextBox ID="TextBox12" runat="server" />
        <asp:Label ID="Label7" runat="server" Text="الرصيد:" /><asp:TextBox ID="TextBox13" runat="server" />
        <asp:Label ID="Label8" runat="server" Text="اسم المستخدم / كلمة المرور:" /><asp:TextBox ID="TextBox14" runat="server" /><asp:TextBox ID="TextBox15" runat="server" />
        <asp:Label ID="Label9" runat="server" Text="نسبة المكتب %:" /><asp:TextBox ID="TextBox16" runat="server" />
        <asp:Button ID="Button9" runat="server" Text="حفظ التعديل" OnClick="Button9_Click" />
    </asp:Panel>
    <asp:Panel ID="Panel8" runat="server" Visible="false">
        <asp:Label ID="Label3" runat="server" Text="الاسم:" /><asp:TextBox ID="TextBox17" runat="server" />
        <asp:Label ID="Label10" runat="server" Text="الرصيد:" /><asp:TextBox ID="TextBox18" runat="server" />
        <asp:Label ID="Label11" runat="server" Text="اسم المستخدم / كلمة المرور:" /><asp:TextBox ID="TextBox19" runat="server" /><asp:TextBox ID="TextBox20" runat="server" />
        <asp:Label ID="Label12" runat="server" Text="نسبة المكتب %:" /><asp:TextBox ID="TextBox21" runat="server" />
        <asp:Button ID="Button10" runat="server" Text="تأكيد الحذف" OnClick="Button10_Click" />
    </asp:Panel>
</asp:Content>
