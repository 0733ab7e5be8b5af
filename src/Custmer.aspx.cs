/*
 * Code-behind for a page that lists rows of the _user and _process_buying tables in two grids and
 * runs add, edit, delete and buying actions through stored procedures. On the first request
 * Page_Load binds both grids; later postbacks show and hide panels, grids and buttons to switch
 * between views. Checking a grid row copies its label values into form text boxes and stores its
 * key: the user id in the hidden text box and the process id in ViewState. The action buttons read
 * those stored keys, so the matching row must be checked before Button2, Button9 or Button10 is
 * clicked.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data.SqlClient;

namespace WebApplication1
{
    public partial class Custmer : System.Web.UI.Page
    {
        /// <summary>
        /// Set only by the CheckBox_grid handler. A new page instance serves each request, so the
        /// value lasts only for that request; handlers that need the selected user parse
        /// hidden.Text instead.
        /// </summary>
        public int id_user;
        protected void Page_Load(object sender, EventArgs e)
        {
            // The grids are bound only on the first request; on postbacks their rows are restored
            // from view state, which keeps the checkbox states that the handlers below read.
            if (!IsPostBack)
            {

                SqlConnection con = new SqlConnection(@"Data Source=.;Initial Catalog=ma5zen;Integrated Security=True");
                using (SqlCommand cmd = new SqlCommand("select * from _3mla ", con))
                {
                    con.Open();
                    using (var reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {

                        }
                    }
                    con.Close();

                }

                // The same connection object is reopened for each query and closed again after it.
                con.Open();
                SqlCommand cmd2 = new SqlCommand("select * from _user", con);
                // Fill loads every row and column of _user; GridView2's row templates must contain
                // the Label_* controls that the CheckBox_grid handler looks up.
                SqlDataAdapter sqlda = new SqlDataAdapter(cmd2);
                DataTable dt = new DataTable();
                sqlda.Fill(dt);
                GridView2.DataSource = dt;
                GridView2.DataBind();
                con.Close();


                con.Open();
                SqlCommand cmd3 = new SqlCommand("select * from _process_buying", con);
                SqlDataAdapter sqlda2 = new SqlDataAdapter(cmd3);
                DataTable dt2 = new DataTable();
                sqlda2.Fill(dt2);
                GridView_buying_process.DataSource = dt2;
                GridView_buying_process.DataBind();
                con.Close();
            }
        }
        protected void CheckBox_grid_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Each checked row overwrites the same text boxes, so when several rows are checked
            // the last one wins. For example, with rows 1 and 3 checked the fields end up holding
            // row 3.
            foreach (GridViewRow row in GridView2.Rows)
            {
                // If a row has no CheckBox_grid control, the as-cast yields null and the Checked
                // access throws.
                if ((row.FindControl("CheckBox_grid") as CheckBox).Checked)
                {
                    Label Label_balance = row.FindControl("Label_balance") as Label;
                    Label Label_name = row.FindControl("Label_name") as Label;
                    Label Label_id = row.FindControl("Label_id") as Label;
                    Label Label__password = row.FindControl("Label__password") as Label;
                    Label Label__username = row.FindControl("Label__username") as Label;
                    Label Label__nesbt_admin = row.FindControl("Label__nesbt_admin") as Label;

                    TextBox2.Text = Label_name.Text;
                    // hidden.Text is the key that Button2, Button9 and Button10 later parse with
                    // int.Parse; while it is empty those handlers throw FormatException.
                    hidden.Text = Label_id.Text;
                    id_user = int.Parse(Label_id.Text);

                    Button_Edit_View.Visible = true;

                    /// get data for edit and delete function
                    TextBox12.Text = Label_name.Text;
                    TextBox13.Text = Label_balance.Text;
                    TextBox14.Text = Label__username.Text;
                    TextBox15.Text = Label__password.Text;
                    TextBox16.Text = Label__nesbt_admin.Text;


                    // TextBox17 to TextBox21 only show the row on the delete panel; Button10_Click
                    // deletes by hidden.Text alone.
                    TextBox17.Text = Label_name.Text;
                    TextBox18.Text = Label_balance.Text;
                    TextBox19.Text = Label__username.Text;
                    TextBox20.Text = Label__password.Text;
                    TextBox21.Text = Label__nesbt_admin.Text;
                    Button_Delete_View.Visible = true;
                }
            }
        }
        protected void CheckBox2_grid_SelectedIndexChanged(object sender, EventArgs e)
        {
            Button_Delete_View.Visible = true;
            Button_Edit_View.Visible = true;
        }
        protected void CheckBox3_grid_SelectedIndexChanged(object sender, EventArgs e)
        {
            foreach (GridViewRow row in GridView_buying_process.Rows)
            {
                if ((row.FindControl("CheckBox3_grid") as CheckBox).Checked)
                {
                    Label Label_currency = row.FindControl("Label_currency") as Label;
                    Label Label_buying = row.FindControl("Label_buying") as Label;
                    Label Label_currency_amount = row.FindControl("Label_currency_amount") as Label;

                    // Swaps the process list for the purchase form and shows the user grid, so a
                    // user row can be checked next and the purchase is tied to both keys.
                    Panel1.Visible = false;
                    Panel2.Visible = true;
                    TextBox3.Text = Label_currency.Text;
                    TextBox4.Text = Label_buying.Text;
                    TextBox6.Text = Label_currency_amount.Text;
                    // DataKeys is filled only when the grid declares DataKeyNames. Button2_Click
                    // reads this entry, and it throws while the entry is missing.
                    ViewState["id_process"] = GridView_buying_process.DataKeys[row.RowIndex].Value.ToString();

                    Panel4.Visible = true;
                    GridView2.Visible = true;
                }
            }
        }
        protected void GridView2_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        // buying process 
        protected void Button2_Click(object sender, EventArgs e)
        {
            // insert money amount
            String myid = ViewState["id_process"].ToString();
            SqlConnection con = new SqlConnection(@"Data Source=.;Initial Catalog=ma5zen;Integrated Security=True");
            SqlCommand cmd1 = new SqlCommand("add_nsbet_el3amel_money ", con);
            cmd1.CommandType = CommandType.StoredProcedure;
            // double.Parse uses the current culture, so an entry such as "12.5" may be read
            // differently, or rejected, under another culture.
            cmd1.Parameters.Add("@money", SqlDbType.Money).Value = double.Parse(TextBox1.Text);
            cmd1.Parameters.Add("@id_process", SqlDbType.Int).Value = int.Parse(myid);
            cmd1.Parameters.Add("@id_user", System.Data.SqlDbType.Int).Value = int.Parse(hidden.Text);
            con.Open();
            cmd1.ExecuteNonQuery();
            con.Close();
        }
        protected void Button3_Click(object sender, EventArgs e)
        {

        }
        protected void Button3_Click1(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Hides the process grid and both edit and delete buttons before showing Panel6.
        /// </summary>
        protected void Add_Buying_Click(object sender, EventArgs e)
        {
            GridView_buying_process.Visible = false;
            Button_Edit_View.Visible = false;
            Button_Delete_View.Visible = false;
            Panel6.Visible = true;
        }
        protected void GridView_buying_process_SelectedIndexChanged(object sender, EventArgs e)
        {
            Button_Delete_View.Visible = true;
            Button_Edit_View.Visible = true;
        }
        /// <summary>
        /// Entry point of the buying flow: shows the process grid in Panel1 and hides the user grid
        /// until a process row is checked.
        /// </summary>
        protected void Button_Add_Buying_View_Click(object sender, EventArgs e)
        {
            Panel3.Visible = false;
            Panel1.Visible = true;
            GridView2.Visible = false;
            GridView_buying_process.Visible = true;
        }
        protected void Button6_Click(object sender, EventArgs e)
        {
            SqlConnection con = new SqlConnection(@"Data Source=.;Initial Catalog=ma5zen;Integrated Security=True");
            SqlCommand cmd1 = new SqlCommand("add_user", con);
            cmd1.CommandType = CommandType.StoredProcedure;
            cmd1.Parameters.Add("@name", SqlDbType.NVarChar).Value = TextBox10.Text;
            // Any Parse failure here throws before the connection is opened, so nothing is
            // written. GridView2 is not rebound, so the new user appears only the next time the
            // grid is bound.
            cmd1.Parameters.Add("@ballance", SqlDbType.Money).Value = double.Parse(TextBox7.Text);
            cmd1.Parameters.Add("@_username", SqlDbType.VarChar).Value = TextBox8.Text;
            cmd1.Parameters.Add("@_password", SqlDbType.NVarChar).Value = TextBox9.Text;
            cmd1.Parameters.Add("@_nesbt_admin", SqlDbType.Float).Value = float.Parse(TextBox11.Text);
            con.Open();
            cmd1.ExecuteNonQuery();
            con.Close();
        }
        protected void Button_Linkbutton(object sender, EventArgs e)
        {

        }
        protected void Button9_Click(object sender, EventArgs e)
        {
            SqlConnection con = new SqlConnection(@"Data Source=.;Initial Catalog=ma5zen;Integrated Security=True");
            SqlCommand cmd1 = new SqlCommand("updte_user", con);
            cmd1.CommandType = CommandType.StoredProcedure;
            // The update targets whichever user id the last CheckBox_grid postback put in
            // hidden.Text.
            cmd1.Parameters.Add("@id_user", SqlDbType.Int).Value = int.Parse(hidden.Text);
            cmd1.Parameters.Add("@name", SqlDbType.NVarChar).Value = TextBox12.Text;
            cmd1.Parameters.Add("@ballance", SqlDbType.Money).Value = double.Parse(TextBox13.Text);
            cmd1.Parameters.Add("@_username", SqlDbType.VarChar).Value = TextBox14.Text;
            cmd1.Parameters.Add("@_password", SqlDbType.NVarChar).Value = TextBox15.Text;
            cmd1.Parameters.Add("@_nesbt_admin", SqlDbType.Float).Value = float.Parse(TextBox16.Text);
            con.Open();
            cmd1.ExecuteNonQuery();
            con.Close();
            GridView2.Visible = true;
            Panel7.Visible = false;


            // Clearing the source and binding first empties the grid, then it is refilled from
            // _user so the edited values show.
            GridView2.DataSource = null;
            GridView2.DataBind();
            con.Open();
            SqlCommand cmd2 = new SqlCommand("select * from _user", con);
            SqlDataAdapter sqlda = new SqlDataAdapter(cmd2);
            DataTable dt = new DataTable();
            sqlda.Fill(dt);
            GridView2.DataSource = dt;
            GridView2.DataBind();
            con.Close();

            GridView2.Visible = true;

        }
        /// <summary>
        /// Returns to the user grid and closes both the edit panel and the delete panel.
        /// </summary>
        protected void Button8_Click(object sender, EventArgs e)
        {
            Panel4.Visible = true;
            GridView2.Visible = true;
            Panel7.Visible = false;
            Panel8.Visible = false;
        }
        /// <summary>
        /// Hides the grid and the action buttons while Panel7 shows the edit fields.
        /// </summary>
        protected void Button_Edit_View_Click(object sender, EventArgs e)
        {
            Panel7.Visible = true;
            GridView2.Visible = false;
            Button_Edit_View.Visible = false;
            Button_Delete_View.Visible = false;
        }
        protected void Button_Delete_View_Click(object sender, EventArgs e)
        {
            Panel8.Visible = true;
            GridView2.Visible = false;
            Button_Edit_View.Visible = false;
            Button_Delete_View.Visible = false;

        }
        /// <summary>
        /// The delete does not rebind GridView2, so the removed row stays on screen until the grid
        /// is bound again.
        /// </summary>
        protected void Button10_Click(object sender, EventArgs e)
        {
            SqlConnection con = new SqlConnection(@"Data Source=.;Initial Catalog=ma5zen;Integrated Security=True");
            SqlCommand cmd1 = new SqlCommand("deltebyid", con);
            cmd1.CommandType = CommandType.StoredProcedure;
            cmd1.Parameters.Add("@id_user", SqlDbType.Int).Value = int.Parse(hidden.Text);
            con.Open();
            cmd1.ExecuteNonQuery();
            con.Close();
        }
    }
}
