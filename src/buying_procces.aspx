<%@ Page Title="عمليات الشراء" Language="C#" MasterPageFile="~/Site1.Master" AutoEventWireup="true" CodeBehind="buying_procces.aspx.cs" Inherits="WebApplication1.buying_procces" %>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <div>
        اليوم <asp:DropDownList ID="DropDownList3" runat="server"><asp:ListItem>1</asp:ListItem><asp:ListItem>2</asp:ListItem><asp:ListItem>3</asp:ListItem><asp:ListItem>4</asp:ListItem><asp:ListItem>5</asp:ListItem><asp:ListItem>6</asp:ListItem><asp:ListItem>7</asp:ListItem><asp:ListItem>8</asp:ListItem><asp:ListItem>9</asp:ListItem><asp:ListItem>10</asp:ListItem><asp:ListItem>11</asp:ListItem><asp:ListItem>12</asp:ListItem><asp:ListItem>13</asp:ListItem><asp:ListItem>14</asp:ListItem><asp:ListItem>15</asp:ListItem><asp:ListItem>16</asp:ListItem><asp:ListItem>17</asp:ListItem><asp:ListItem>18</asp:ListItem><asp:ListItem>19</asp:ListItem><asp:ListItem>20</asp:ListItem><asp:ListItem>21</asp:ListItem><asp:ListItem>22</asp:ListItem><asp:ListItem>23</asp:ListItem><asp:ListItem>24</asp:ListItem><asp:ListItem>25</asp:ListItem><asp:ListItem>26</asp:ListItem><asp:ListItem>27</asp:ListItem><asp:ListItem>28</asp:ListItem><asp:ListItem>29</asp:ListItem><asp:ListItem>30</asp:ListItem><asp:ListItem>31</asp:ListItem></asp:DropDownList>
        الشهر <asp:DropDownList ID="DropDownList4" runat="server"><asp:ListItem>1</asp:ListItem><asp:ListItem>2</asp:ListItem><asp:ListItem>3</asp:ListItem><asp:ListItem>4</asp:ListItem><asp:ListItem>5</asp:ListItem><asp:ListItem>6</asp:ListItem><asp:ListItem>7</asp:ListItem><asp:ListItem>8</asp:ListItem><asp:ListItem>9</asp:ListItem><asp:ListItem>10</asp:ListItem><asp:ListItem>11</asp:ListItem><asp:ListItem>12</asp:ListItem></asp:DropDownList>
        السنة <asp:DropDownList ID="DropDownList5" runat="server"><asp:ListItem>2022</asp:ListItem><asp:ListItem>2023</asp:ListItem><asp:ListItem>2024</asp:ListItem><asp:ListItem>2025</asp:ListItem><asp:ListItem>2026</asp:ListItem></asp:DropDownList>
        <asp:Button ID="Button5" runat="server" Text="بحث" OnClick="Button5_Click1" />
        <asp:GridView ID="GridView1" runat="server" Visible="false" />
    </div>
    <asp:Panel ID="Panel3" runat="server">
        <asp:Button ID="Button_Add_Buying" runat="server" Text="عملية شراء جديدة" OnClick="Add_Buying_Click" />
        <asp:Button ID="Button_Edit_View" runat="server" Text="تعديل" Visible="false" OnClick="Button_Edit_View_Click" />
        <asp:Button ID="Button_Delete_View" runat="server" Text="حذف" Visible="false" OnClick="Button_Delete_View_Click" />
        <asp:DropDownList ID="DropDownList2" runat="server" Visible="false" />
    </asp:Panel>
    <asp:Panel ID="Panel4" runat="server">
        <asp:GridView ID="GridView_buying_process" runat="server" AutoGenerateColumns="false">
            <Columns>
                <asp:TemplateField><ItemTemplate><asp:CheckBox ID="CheckBox_grid" runat="server" AutoPostBack="true" OnCheckedChanged="CheckBox2_grid_SelectedIndexChanged" /></ItemTemplate></asp:TemplateField>
                <asp:TemplateField HeaderText="م"><ItemTemplate><asp:Label ID="Label_id_process" runat="server" Text='<%# Eval("id_process") %>' /></ItemTemplate></asp:TemplateField>
                <asp:TemplateField HeaderText="العملة"><ItemTemplate><asp:Label ID="Label_currency" runat="server" Text='<%# Eval("_currency") %>' /></ItemTemplate></asp:TemplateField>
                <asp:TemplateField HeaderText="الكمية"><ItemTemplate><asp:Label ID="Label_buying" runat="server" Text='<%# Eval("_buying") %>' /></ItemTemplate></asp:TemplateField>
                <asp:TemplateField HeaderText="التاريخ"><ItemTemplate><asp:Label ID="Label_date" runat="server" Text='<%# Eval("_day") + "/" + Eval("_month") + "/" + Eval("_year") %>' /></ItemTemplate></asp:TemplateField>
                <asp:TemplateField HeaderText="السعر بالجنيه"><ItemTemplate><asp:Label ID="Label_currency_amount" runat="server" Text='<%# Eval("currency_amount") %>' /></ItemTemplate></asp:TemplateField>
                <asp:TemplateField Visible="false"><ItemTemplate>
                    <asp:Label ID="Label_day" runat="server" Text='<%# Eval("_day") %>' />
                    <asp:Label ID="Label_month" runat="server" Text='<%# Eval("_month") %>' />
                    <asp:Label ID="Label_year" runat="server" Text='<%# Eval("_year") %>' />
                </ItemTemplate></asp:TemplateField>
            </Columns>
        </asp:GridView>
    </asp:Panel>
    <asp:Panel ID="Panel1" runat="server" Visible="false">
        <asp:Label ID="Label5" runat="server" Text="العملة:" /><asp:DropDownList ID="DropDownList1" runat="server" />
        <asp:Label ID="Label4" runat="server" Text="الكمية:" /><asp:TextBox ID="TextBox3" runat="server" />
        سعر الصرف: <asp:TextBox ID="TextBox14" runat="server" AutoPostBack="true" OnTextChanged="TextBox14_TextChanged" />
        <asp:Label ID="Label2" runat="server" Text="السعر بالجنيه:" /><asp:TextBox ID="TextBox4" runat="server" AutoPostBack="true" OnTextChanged="TextBox4_TextChanged" />
        التاريخ: <asp:DropDownList ID="DropDownList_Day" runat="server"><asp:ListItem></asp:ListItem><asp:ListItem>1</asp:ListItem><asp:ListItem>2</asp:ListItem><asp:ListItem>3</asp:ListItem><asp:ListItem>4</asp:ListItem><asp:ListItem>5</asp:ListItem><asp:ListItem>6</asp:ListItem><asp:ListItem>7</asp:ListItem><asp:ListItem>8</asp:ListItem><asp:ListItem>9</asp:ListItem><asp:ListItem>10</asp:ListItem><asp:ListItem>11</asp:ListItem><asp:ListItem>12</asp:ListItem><asp:ListItem>13</asp:ListItem><asp:ListItem>14</asp:ListItem><asp:ListItem>15</asp:ListItem><asp:ListItem>16</asp:ListItem><asp:ListItem>17</asp:ListItem><asp:ListItem>18</asp:ListItem><asp:ListItem>19</asp:ListItem><asp:ListItem>20</asp:ListItem><asp:ListItem>21</asp:ListItem><asp:ListItem>22</asp:ListItem><asp:ListItem>23</asp:ListItem><asp:ListItem>24</asp:ListItem><asp:ListItem>25</asp:ListItem><asp:ListItem>26</asp:ListItem><asp:ListItem>27</asp:ListItem><asp:ListItem>28</asp:ListItem><asp:ListItem>29</asp:ListItem><asp:ListItem>30</asp:ListItem><asp:ListItem>31</asp:ListItem></asp:DropDownList>
        <asp:DropDownList ID="DropDownList_Month" runat="server"><asp:ListItem>1</asp:ListItem><asp:ListItem>2</asp:ListItem><asp:ListItem>3</asp:ListItem><asp:ListItem>4</asp:ListItem><asp:ListItem>5</asp:ListItem><asp:ListItem>6</asp:ListItem><asp:ListItem>7</asp:ListItem><asp:ListItem>8</asp:ListItem><asp:ListItem>9</asp:ListItem><asp:ListItem>10</asp:ListItem><asp:ListItem>11</asp:ListItem><asp:ListItem>12</asp:ListItem></asp:DropDownList>
        <asp:DropDownList ID="DropDownList_year" runat="server"><asp:ListItem>2022</asp:ListItem><asp:ListItem>2023</asp:ListItem><asp:ListItem>2024</asp:ListItem><asp:ListItem>2025</asp:ListItem><asp:ListItem>2026</asp:ListItem></asp:DropDownList>
        <asp:Button ID="Button1" runat="server" Text="حفظ" OnClick="Button1_Click" />
    </asp:Panel>
    <asp:Panel ID="Panel6" runat="server" Visible="false">
        <asp:Label ID="Label6" runat="server" Text="العملة:" /><asp:TextBox ID="TextBox9" runat="server" />
        <asp:Label ID="Label7" runat="server" Text="السعر بالجنيه:" /><asp:TextBox ID="TextBox5" runat="server" />
        <asp:Label ID="Label8" runat="server" Text="الكمية:" /><asp:TextBox ID="TextBox6" runat="server" />
        التاريخ: <asp:TextBox ID="TextBox10" runat="server" /><asp:TextBox ID="TextBox16" runat="server" /><asp:TextBox ID="TextBox17" runat="server" />
        <asp:Button ID="Button3" runat="server" Text="حفظ التعديل" OnClick="Button3_Click" />
    </asp:Panel>
    <asp:Panel ID="Panel7" runat="server">
        <asp:Label ID="Label9" runat="server" Text="العملة:" /><asp:TextBox ID="TextBox11" runat="server" />
        <asp:Label ID="Label10" runat="server" Text="السعر بالجنيه:" /><asp:TextBox ID="TextBox7" runat="server" />
        <asp:Label ID="Label11" runat="server" Text="الكمية:" /><asp:TextBox ID="TextBox8" runat="server" />
        التاريخ: <asp:TextBox ID="TextBox13" runat="server" /><asp:TextBox ID="TextBox12" runat="server" /><asp:TextBox ID="TextBox15" runat="server" />
        <asp:Button ID="Button4" runat="server" Text="تأكيد الحذف" OnClick="Button4_Click" />
    </asp:Panel>
    <asp:Panel ID="Panel5" runat="server" Visible="false">
        <asp:Button ID="Button_add_buying_again" runat="server" Text="عملية شراء أخرى" />
        <asp:Button ID="Button_goto_new_custmer" runat="server" Text="إضافة مبلغ عميل" Visible="false" OnClick="Button_goto_new_custmer_Click" />
    </asp:Panel>
    <asp:Panel ID="Panel2" runat="server" Visible="false">
        <asp:TextBox ID="hidden" runat="server" Visible="false" />
        <asp:Label ID="Label1" runat="server" Text="المبلغ:" /><asp:TextBox ID="TextBox1" runat="server" />
        <asp:Label ID="Label3" runat="server" Text="العميل:" /><asp:TextBox ID="TextBox2" runat="server" />
        <asp:Button ID="Button2" runat="server" Text="إضافة" OnClick="Button2_Click" />
        <asp:GridView ID="GridView2" runat="server" AutoGenerateColumns="false">
            <Columns>
                <asp:TemplateField><ItemTemplate><asp:CheckBox ID="CheckBox_grid" runat="server" AutoPostBack="true" OnCheckedChanged="CheckBox_grid_SelectedIndexChanged" /></ItemTemplate></asp:TemplateField>
                <asp:TemplateField HeaderText="م"><ItemTemplate><asp:Label ID="Label_id" runat="server" Text='<%# Eval("id_user") %>' /></ItemTemplate></asp:TemplateField>
                <asp:TemplateField HeaderText="الاسم"><ItemTemplate><asp:Label ID="Label_name" runat="server" Text='<%# Eval("name") %>' /></ItemTemplate></asp:TemplateField>
                <asp:TemplateField HeaderText="الرصيد"><ItemTemplate><asp:Label ID="Label_balance" runat="server" Text='<%# Eval("ballance") %>' /></ItemTemplate></asp:TemplateField>
            </Columns>
        </asp:GridView>
        <asp:TextBox ID="TextBox_hidd_bal" runat="server" Visible="false" />
    </asp:Panel>
    <asp:Panel ID="Panel8" runat="server" />
</asp:Content>
