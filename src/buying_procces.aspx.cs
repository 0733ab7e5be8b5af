/*
 * Records currency purchases and customer payments in the ma5zen database through stored
 * procedures and direct queries. Page_Load fills the currency lists and binds the users grid and
 * the purchases grid once. Checkbox handlers copy a chosen row into text boxes and ViewState,
 * which later button handlers read back. A purchase (Button1) stores its new id in
 * ViewState["new_id_process"] and adjusts two currency balances; a payment (Button2) needs that id
 * plus a user picked from GridView2, and it lowers that user's balance. The delete handlers remove
 * the purchase whose id is held in ViewState["id_process"] and rebind the grid.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
namespace WebApplication1
{
    public partial class buying_procces : System.Web.UI.Page
    {
        public double balance_user;
        protected void Page_Load(object sender, EventArgs e)
        {

            // Runs only on the first request, because list items and grid rows come back from view
            // state on postbacks and adding the items again would duplicate them.
            if (!IsPostBack)
            {
                 SqlConnection con = new SqlConnection("Data Source=.;Initial Catalog=ma5zen;Integrated Security=True");
                // The filter leaves out of both lists the row whose name equals this literal,
                // trailing space included.
                using (SqlCommand com = new SqlCommand("select * from _3mla where name_3mla != 'جنية مصري ' ", con))
                {
                    con.Open();
                    using (IDataReader reader = com.ExecuteReader())
                    { 
                        while (reader.Read()) {
                            // DropDownList1 gets column 0 and DropDownList2 gets column 1 of the
                            // same row, so equal indexes in the two lists refer to the same _3mla
                            // row.
                            DropDownList1.Items.Add(reader[0].ToString());
                            DropDownList2.Items.Add(reader[1].ToString());

                        }

                    }
                    con.Close();
                }
                con.Open();
                SqlCommand selCMD = new SqlCommand("select * from _user", con);
                SqlDataAdapter ada = new SqlDataAdapter(selCMD);
                DataTable dt = new DataTable();
                ada.Fill(dt);
                // GridView2 shows every _user row; CheckBox_grid_SelectedIndexChanged reads its
                // template controls Label_id, Label_name and Label_balance.
                GridView2.DataSource = dt;
                GridView2.DataBind();
                con.Close();
                con.Open();
                SqlCommand selCMD2 = new SqlCommand("select * from _process_buying", con);
                SqlDataAdapter ada2 = new SqlDataAdapter(selCMD2);
                DataTable dt2 = new DataTable();
                ada2.Fill(dt2);
                GridView_buying_process.DataSource = dt2;
                GridView_buying_process.DataBind();
                con.Close();

            }
        }
        /// <summary>
        /// Copies the checked user row's name, id and balance into TextBox2, the hidden text box
        /// and TextBox_hidd_bal, then unchecks the row. If several rows are checked, the last one
        /// in grid order wins. Button2_Click later reads the user id from hidden.Text.
        /// </summary>
        protected void CheckBox_grid_SelectedIndexChanged(object sender, EventArgs e)
        {
            foreach (GridViewRow gr in GridView2.Rows)
            {
                if ((gr.FindControl("CheckBox_grid") as CheckBox).Checked)
                {
                    Label Label_balance = (gr.FindControl("Label_balance") as Label);
                    Label Label_name = (gr.FindControl("Label_name") as Label);
                    Label Label_id = (gr.FindControl("Label_id") as Label);
                    TextBox2.Text = Label_name.Text;
                    hidden.Text = Label_id.Text;
                    TextBox_hidd_bal.Text = Label_balance.Text;
                    (gr.FindControl("CheckBox_grid") as CheckBox).Checked = false;

                }

            }


        }

        protected void CheckBox2_grid_SelectedIndexChanged(object sender, EventArgs e)
        {
            // ch counts the checked rows. Each checked row overwrites the text boxes and
            // ViewState["id_process"], so with two or more checked rows the values belong to the
            // last one.
            int ch = 0;
            foreach (GridViewRow gr in GridView_buying_process.Rows)
            {
                if ((gr.FindControl("CheckBox_grid") as CheckBox).Checked)
                {
                    Label Label_id_process = (gr.FindControl("Label_id_process") as Label);
                    Label Label_currency = (gr.FindControl("Label_currency") as Label);
                    Label Label_buying = (gr.FindControl("Label_buying") as Label);
                    Label Label_currency_amount = (gr.FindControl("Label_currency_amount") as Label);
                    Label Label_day = (gr.FindControl("Label_day") as Label);
                    Label Label_month = (gr.FindControl("Label_month") as Label);
                    Label Label_year = (gr.FindControl("Label_year") as Label);
                    TextBox9.Text = Label_currency.Text;
                    TextBox11.Text = Label_currency.Text;
                    TextBox5.Text = Label_currency_amount.Text;
                    TextBox7.Text = Label_currency_amount.Text;
                    TextBox6.Text = Label_buying.Text;
                    TextBox8.Text = Label_buying.Text;
                    TextBox10.Text = Label_day.Text;
                    TextBox12.Text = Label_day.Text;
                    TextBox16.Text = Label_month.Text;
                    TextBox13.Text = Label_month.Text;
                    TextBox15.Text = Label_year.Text;
                    TextBox17.Text = Label_year.Text;
                    // ViewState keeps the purchase id across postbacks, and both delete handlers
                    // read it from there.
                    ViewState["id_process"] = Label_id_process.Text;
                    ch++;

                }

            }
            // Edit and delete are hidden when more than one row is checked. With no row checked,
            // ch is 0 and the buttons are still shown.
            if (ch > 1)
            {
                Button_Delete_View.Visible = false;
                Button_Edit_View.Visible = false;
            }
            else
            {
                Button_Delete_View.Visible = true;
                Button_Edit_View.Visible = true;


            }


        }

        protected void GridView2_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Inserts the purchase through add_process_buying and keeps its scalar result as the new
        /// purchase id for Button2_Click. It then moves balances: the chosen currency's
        /// _balance_3mla rises by TextBox3, and the literal-named currency's balance falls by
        /// TextBox4. Example: balances of 500 and 10000, with TextBox3 = 100 and TextBox4 = 1550,
        /// become 600 and 8450. A non-numeric TextBox3 or TextBox4 makes double.Parse throw before
        /// the connection opens.
        /// </summary>
        protected void Button1_Click(object sender, EventArgs e)
        {
            SqlConnection con = new SqlConnection("Data Source=.;Initial Catalog=ma5zen;Integrated Security=True");
            SqlCommand cmd = new SqlCommand("add_process_buying ", con);
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Parameters.Add("@_currency", SqlDbType.NVarChar).Value = DropDownList1.SelectedValue.ToString();
            cmd.Parameters.Add("@_buying", SqlDbType.Money).Value = double.Parse(TextBox3.Text);
            cmd.Parameters.Add("@day", SqlDbType.VarChar).Value = DropDownList_Day.SelectedIndex.ToString();
            cmd.Parameters.Add("@month", SqlDbType.NVarChar).Value = DropDownList_Month.SelectedValue.ToString();
            cmd.Parameters.Add("@year", SqlDbType.VarChar).Value = DropDownList_year.SelectedValue.ToString();
            cmd.Parameters.Add("@currency_amount", SqlDbType.Money).Value = double.Parse(TextBox4.Text);
            

            con.Open();
            // ExecuteScalar gives the first column of the first row the procedure returns; if the
            // result is null, ToString throws, so the procedure must return a row.
            ViewState["new_id_process"] = cmd.ExecuteScalar().ToString();
            
            con.Close();


            // currency type
            SqlCommand cmdBalance = new SqlCommand("select _balance_3mla from _3mla where name_3mla = @name_3mla", con);
            cmdBalance.Parameters.Add("@name_3mla", SqlDbType.NVarChar).Value = DropDownList1.SelectedValue.ToString();
            con.Open();
            // Both balances are read before either update is sent, and each new balance is the
            // value read here plus or minus the entered amount.
            double db_currency_list = double.Parse(cmdBalance.ExecuteScalar().ToString());
            double currency_list_all = db_currency_list + double.Parse(TextBox3.Text);
            //currency_EGP
            cmdBalance.Parameters["@name_3mla"].Value = "جنية مصري";
            double currency_EGP = double.Parse(cmdBalance.ExecuteScalar().ToString());
            con.Close();
            double currency_EGP_all = currency_EGP - double.Parse(TextBox4.Text);


            con.Open();
            SqlCommand cmd1 = new SqlCommand("update_3mla ", con);
            cmd1.CommandType = CommandType.StoredProcedure;
            cmd1.Parameters.Add("@name_3mla", SqlDbType.NVarChar).Value = DropDownList1.SelectedValue.ToString();
            cmd1.Parameters.Add("@_balance_3mla", SqlDbType.Money).Value = currency_list_all;
            cmd1.ExecuteNonQuery();
            con.Close();
            con.Open();
            SqlCommand cmd2 = new SqlCommand("update_3mla ", con);
            cmd2.CommandType = CommandType.StoredProcedure;
            cmd2.Parameters.Add("@name_3mla", SqlDbType.NVarChar).Value = "جنية مصري";
            cmd2.Parameters.Add("@_balance_3mla", SqlDbType.Money).Value = currency_EGP_all;
            cmd2.ExecuteNonQuery();
            con.Close();


            // Hides the purchase form and shows Panel5 with the button that leads to the payment
            // step.
            Panel1.Visible = false;
            Panel5.Visible = true;
            Button_goto_new_custmer.Visible = true;



        }

        /// <summary>
        /// Records a payment of TextBox1 for the purchase saved by Button1_Click and for the user
        /// picked in GridView2, then lowers that user's ballance by the same amount (e.g. 2000 −
        /// 500 = 1500). Both earlier steps are required: ViewState["new_id_process"] must be set or
        /// ToString throws, and hidden.Text must hold an integer id.
        /// </summary>
        protected void Button2_Click(object sender, EventArgs e)
        {
            string id = ViewState["new_id_process"].ToString();
            SqlConnection con1 = new SqlConnection("Data Source=.;Initial Catalog=ma5zen;Integrated Security=True");

            SqlCommand cmd3 = new SqlCommand("add_nsbet_el3amel_money ", con1);
            cmd3.CommandType = CommandType.StoredProcedure;
            cmd3.Parameters.Add("@money", SqlDbType.Money).Value = double.Parse(TextBox1.Text);
            cmd3.Parameters.Add("@id_process", SqlDbType.Int).Value = int.Parse(id);
            cmd3.Parameters.Add("@id_user", SqlDbType.Int).Value = int.Parse(hidden.Text);
            con1.Open();
            cmd3.ExecuteNonQuery();
            con1.Close();
            //bt3dl el btdfo l3mil
            SqlCommand cmdBalance = new SqlCommand("select ballance from _user where id_user = @id_user", con1);
            cmdBalance.Parameters.Add("@id_user", SqlDbType.Int).Value = int.Parse(hidden.Text);
            con1.Open();
            // The new balance is computed from the value stored in _user, not from
            // TextBox_hidd_bal, so it reflects the database at this moment.
            double btadfo = double.Parse(cmdBalance.ExecuteScalar().ToString()) - double.Parse(TextBox1.Text);
            con1.Close();
            SqlCommand cmd4 = new SqlCommand("_update_balance_user ", con1);
            cmd4.CommandType = CommandType.StoredProcedure;
            cmd4.Parameters.Add("@id_user", SqlDbType.Int).Value = int.Parse(hidden.Text);
            cmd4.Parameters.Add("@_balance", SqlDbType.Money).Value = btadfo;
            con1.Open();
            cmd4.ExecuteNonQuery();
            con1.Close();

            Button_goto_new_custmer.Visible = true;

        }

        protected void Button3_Click(object sender, EventArgs e)
        {
        }

        protected void Button3_Click1(object sender, EventArgs e)
        {
        }

        protected void Add_Buying_Click(object sender, EventArgs e)
        {
            Panel1.Visible = true;
            GridView_buying_process.Visible = false;
            Button_Edit_View.Visible = false;
            Button_Delete_View.Visible = false;

        }

        protected void GridView_buying_process_SelectedIndexChanged(object sender, EventArgs e)
        {
            Button_Delete_View.Visible = true;
            Button_Edit_View.Visible = true;
        }

        protected void Button_goto_new_custmer_Click(object sender, EventArgs e)
        {
            Panel2.Visible = true;
        }

        /// <summary>
        /// Deletes the purchase whose id CheckBox2_grid_SelectedIndexChanged stored in
        /// ViewState["id_process"]; if no row was checked earlier, that entry is null and ToString
        /// throws. The panels are hidden first, then the grid is rebound from _process_buying so
        /// the deleted row disappears.
        /// </summary>
        protected void Button_Delete_View_Click(object sender, EventArgs e)
        {
            GridView_buying_process.Visible = false;
            Panel1.Visible = false;
            Panel6.Visible = false;
            Panel7.Visible = false;
            SqlConnection con = new SqlConnection("Data Source=.;Initial Catalog=ma5zen;Integrated Security=True");
            SqlCommand cmd = new SqlCommand("deltebyid_buying_process", con);
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Parameters.Add("@id_process", SqlDbType.Int).Value = int.Parse(ViewState["id_process"].ToString());
            con.Open();
            cmd.ExecuteNonQuery();
            con.Close();
            GridView_buying_process.DataSource = null;
            GridView_buying_process.DataBind();

            con.Open();
            SqlCommand selCMD = new SqlCommand("select * from _process_buying", con);
            SqlDataAdapter ada = new SqlDataAdapter(selCMD);
            DataTable dt = new DataTable();
            ada.Fill(dt);
            GridView_buying_process.DataSource = dt;
            GridView_buying_process.DataBind();
            con.Close();


            GridView_buying_process.Visible = true;

        }
        protected void DropDownList_Month_SelectedIndexChanged(object sender, EventArgs e)
        {

        }
        //delete 
        protected void Button4_Click(object sender, EventArgs e)
        {
            // Does the same delete and rebind as Button_Delete_View_Click, except that afterwards
            // GridView2 is made visible rather than GridView_buying_process.
            SqlConnection con = new SqlConnection("Data Source=.;Initial Catalog=ma5zen;Integrated Security=True");
            SqlCommand cmd = new SqlCommand("deltebyid_buying_process", con);
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Parameters.Add("@id_process", SqlDbType.Int).Value = int.Parse(ViewState["id_process"].ToString());
            con.Open();
            cmd.ExecuteNonQuery();
            con.Close();
            GridView_buying_process.DataSource = null;
            GridView_buying_process.DataBind();

            con.Open();
            SqlCommand selCMD = new SqlCommand("select * from _process_buying", con);
            SqlDataAdapter ada = new SqlDataAdapter(selCMD);
            DataTable dt = new DataTable();
            ada.Fill(dt);
            GridView_buying_process.DataSource = dt;
            GridView_buying_process.DataBind();
            con.Close();

            GridView2.Visible = true;

        }

        protected void Button5_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Keeps TextBox4 equal to TextBox3 times the rate in TextBox14 (e.g. 100 × 15.5 = 1550).
        /// Nothing happens while TextBox3 is empty, and a blank or non-numeric TextBox14 makes
        /// double.Parse throw.
        /// </summary>
        protected void TextBox14_TextChanged(object sender, EventArgs e)
        {
            if (TextBox3.Text != "")
                TextBox4.Text = (double.Parse(TextBox3.Text) * double.Parse(TextBox14.Text)).ToString();
        }

        /// <summary>
        /// Works the inverse way: TextBox14 becomes TextBox4 divided by TextBox3 (e.g. 1550 / 100 =
        /// 15.5). A TextBox3 of 0 gives infinity or NaN, because double division does not throw.
        /// </summary>
        protected void TextBox4_TextChanged(object sender, EventArgs e)
        {
            if (TextBox3.Text != "")
                TextBox14.Text = (double.Parse(TextBox4.Text) / double.Parse(TextBox3.Text)).ToString();

        }

        /// <summary>
        /// Shows in GridView1 the _process_buying rows whose _month and _year text equal the
        /// selections in DropDownList4 and DropDownList5, which are passed as parameters.
        /// </summary>
        protected void Button5_Click1(object sender, EventArgs e)
        {
            SqlConnection conn = new SqlConnection("Data Source=.;Initial Catalog=ma5zen;Integrated Security=True");

            string month = DropDownList4.SelectedValue.ToString();
            string year = DropDownList5.SelectedValue.ToString();
            conn.Open();
            SqlCommand cmd = new SqlCommand("select * from _process_buying where _year = @_year and _month = @_month", conn);
            cmd.Parameters.Add("@_year", SqlDbType.NVarChar).Value = year;
            cmd.Parameters.Add("@_month", SqlDbType.NVarChar).Value = month;
            SqlDataAdapter da = new SqlDataAdapter(cmd);
            DataTable dt = new DataTable();
            da.Fill(dt);
            GridView1.DataSource = dt;
            GridView1.DataBind();
            GridView1.Visible = true;
            conn.Close();
        }

        /// <summary>
        /// Only switches visibility, showing Panel6 and hiding the purchase list; it makes no
        /// database call.
        /// </summary>
        protected void Button_Edit_View_Click(object sender, EventArgs e)
        {
            Panel6.Visible = true;
            GridView_buying_process.Visible = false;
        }
    }
}
