/*
 * Builds a sale from chosen buying processes and divides its profit among the users recorded for
 * them. On the first request, GridView2 lists unfinished buying processes and GridView4 lists past
 * sales. Checking GridView2 rows copies them into GridView1 and writes their sums and the
 * Label_curency text into UserName, TextBox4 and TextBox3. Button2 reveals the sale inputs, and
 * Button3 reads those boxes and GridView1 to insert the sale, link and complete each buying
 * process, then call add_rebe7_custmer. That method totals each user's amounts from
 * _nsbet_el3amel, splits the profit with an admin cut, and writes user rows and balances.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data.SqlClient;
using System.Data;

namespace WebApplication1
{
    public partial class selling_process : System.Web.UI.Page
    {
        /// <summary>
        /// Page fields are rebuilt on every request, so these sums start at zero in each postback.
        /// The checkbox handler copies them into UserName and TextBox4, which is how the totals
        /// reach Button3.
        /// </summary>
        public double currency_amount;
        public double cur_quantity;
        /// <summary>
        /// Set by both checkbox handlers to the id from the last checked row they visit.
        /// </summary>
        public int id_process_selling;
        /// <summary>
        /// Running sum built in Button3_Click from column 3 of GridView1; it starts at 0 on each
        /// request.
        /// </summary>
        public double total_buying;
        protected void Page_Load(object sender, EventArgs e)
        {

            SqlConnection con = new SqlConnection(@"Data Source=.;Initial Catalog=ma5zen;Integrated Security=True");
            
            // Binding only on the first request lets later postbacks rebuild both grids from view
            // state, which keeps the checkbox choices across postbacks.
            if (!IsPostBack)
            {
                con.Open();
                // Rows whose complite is NULL are also left out, because a comparison with NULL is
                // not true in SQL. Button3 marks processes complete, so they drop out of this
                // list.
                SqlCommand cmd = new SqlCommand("select * from _process_buying where complite != 'true' ", con);
                SqlDataAdapter da = new SqlDataAdapter(cmd);
                DataTable dt = new DataTable();
                da.Fill(dt);
                GridView2.DataSource = dt;
                GridView2.DataBind();
                con.Close();

                con.Open();
                SqlCommand cmd1 = new SqlCommand("select * from _process_selling ", con);
                SqlDataAdapter da1 = new SqlDataAdapter(cmd1);
                DataTable dt1 = new DataTable();
                da1.Fill(dt1);
                GridView4.DataSource = dt1;
                GridView4.DataBind();
                con.Close();


            }
        }
        //buying_Peocess
        protected void CheckBox_grid_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Each call rebuilds GridView1's source from every currently checked GridView2 row, so
            // unchecking a row drops it. With no row checked, nothing is rebound, and the grid and
            // text boxes keep their earlier values.
            DataTable dt = new DataTable();
            // Column order matters: Button3 reads the id from Cells[0] and the Label__currency
            // value from Cells[3] of GridView1.
            dt.Columns.Add(new DataColumn("المسلسل"));
            dt.Columns.Add(new DataColumn("العملة"));
            dt.Columns.Add(new DataColumn("الكمية"));
            dt.Columns.Add(new DataColumn("سعر الشراء"));
            DataRow dr;
            foreach (GridViewRow row in GridView2.Rows)
            {
                // Every GridView2 row must contain a CheckBox with ID CheckBox_grid; otherwise the
                // as-cast yields null and reading Checked throws.
                if ((row.FindControl("CheckBox_grid") as CheckBox).Checked)
                {
                    
                    dr = dt.NewRow();
                    dr ["المسلسل"]= ((Label)row.Cells[0].FindControl("Label_id")).Text;
                    dr ["العملة"]= ((Label)row.Cells[1].FindControl("Label_curency")).Text;
                    dr ["الكمية"]= ((Label)row.Cells[2].FindControl("Label_buying")).Text;
                    dr ["سعر الشراء"]= ((Label)row.Cells[4].FindControl("Label__currency")).Text;
                   // Example: two checked rows with Label__currency 100 and 250 and Label_buying 5
                   // and 10 leave UserName at 350 and TextBox4 at 15. double.Parse uses the
                   // current culture and throws on non-numeric text.
                   currency_amount += double.Parse( ((Label)row.Cells[4].FindControl("Label__currency")).Text);
                    cur_quantity += double.Parse(((Label)row.Cells[2].FindControl("Label_buying")).Text);
                    UserName.Text = (currency_amount).ToString();
                    // TextBox3 and id_process_selling end with the values of the last checked row,
                    // since each checked row overwrites them.
                    TextBox3.Text= ((Label)row.Cells[1].FindControl("Label_curency")).Text;
                    TextBox4.Text = ((cur_quantity)).ToString();
                  id_process_selling = int.Parse(((Label)row.Cells[0].FindControl("Label_id")).Text);
                    dt.Rows.Add(dr);
                    // Rebinding after each added row means that after the loop GridView1 shows all
                    // checked rows in GridView2 order.
                    GridView1.DataSource = dt;
                    GridView1.DataBind();
                    // Button2 is made visible only once at least one row is checked.
                    Button2.Visible = true;
                }
            }
        }
        /// <summary>
        /// For each checked GridView4 row, loads the reb7_el3mel rows of that sale into GridView5.
        /// With several rows checked, each query rebinds GridView5, so only the last checked sale
        /// stays shown.
        /// </summary>
        protected void CheckBox22_grid_SelectedIndexChanged(object sender, EventArgs e)
        { 
            //selling_process
            foreach (GridViewRow row in GridView4.Rows)
            {
                if ((row.FindControl("CheckBox_grid") as CheckBox).Checked)
                {
                    
                    id_process_selling = int.Parse(((Label)row.Cells[0].FindControl("Labelid_process_selling")).Text);
                 
                    SqlConnection con1 = new SqlConnection(@"Data Source=.;Initial Catalog=ma5zen;Integrated Security=True");

                    con1.Open();
                    SqlCommand cmd12 = new SqlCommand("select * from reb7_el3mel where id_process_selling = @id_process_selling", con1);
                    cmd12.Parameters.Add("@id_process_selling", SqlDbType.Int).Value = id_process_selling;
                    SqlDataAdapter da12 = new SqlDataAdapter(cmd12);
                    DataTable dt12 = new DataTable();
                    da12.Fill(dt12);
                    GridView5.DataSource = dt12;
                    GridView5.DataBind();
                   
                    con1.Close();
                }
            }
            
        }
        
        protected void GridView2_SelectedIndexChanged(object sender, EventArgs e)
        {
            

        }
       
        protected void Button1_Click(object sender, EventArgs e)
        {
            
            for (int x = 0; x < Convert.ToInt32(TextBox1.Text); x++)
            {
                TextBox _textbox = new TextBox();

                
              



            }
            
            
        }

      

       

        protected void Button1_Edit(object sender, GridViewEditEventArgs e)
        {

            GridView gv = new GridView();
            TextBox tb = gv.FindControl("TextBox_id_test") as TextBox;

            tb.Enabled = true;
        }

        protected void GridView1_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Moves from choosing processes to entering the sale by hiding GridView2 and Button2 and
        /// showing TextBox1, TextBox2, GridView1, Button3, UserName and Panel7.
        /// </summary>
        protected void Button2_Click(object sender, EventArgs e)
        {
           GridView2.Visible = false;
            TextBox1.Visible = true;
            TextBox2.Visible = true;
            GridView1.Visible = true;
            Button3.Visible = true;
            Button2.Visible = false;
            UserName.Visible = true;
            Panel7.Visible = true;
            


           
        }

        protected void fun_testt(object sender, GridViewRowEventArgs e)
        {
           
        }

        /// <summary>
        /// Records the sale. It sums column 3 of GridView1, computes profit from TextBox1 and
        /// TextBox2, and inserts the sale through add_process_selling. It then links and completes
        /// each listed buying process and passes the returned sale id to add_rebe7_custmer.
        /// </summary>
        protected void Button3_Click(object sender, EventArgs e)
        {
            int rowi = 0;
            
            
             
                foreach (GridViewRow row in GridView1.Rows)
                {
                // Cells[3] holds the Label__currency value copied into GridView1, and rowi tracks
                // the same row as the foreach. double.Parse throws if a cell is not numeric in the
                // current culture.
                total_buying = total_buying + double.Parse( GridView1.Rows[rowi].Cells[3].Text);

                    rowi++;
                  
                }


                double total_cost = total_buying + Convert.ToDouble(TextBox2.Text);
                
                // Example: rows of 100 and 250 give total_buying 350. With TextBox2 at 20,
                // total_cost is 370, and TextBox1 at 500 gives profit 130. A TextBox1 below
                // total_cost makes profit negative.
                double profit = Convert.ToDouble(TextBox1.Text) - total_cost;


            SqlConnection cnn = new SqlConnection(@"Data Source=.;Initial Catalog=ma5zen;Integrated Security=True");

            SqlCommand cmd2 = new SqlCommand("add_process_selling ", cnn);
                cmd2.CommandType = System.Data.CommandType.StoredProcedure;
                cmd2.Parameters.Add("@_selling", SqlDbType.NVarChar).Value = TextBox1.Text;
                cmd2.Parameters.Add("@_elmasaref", SqlDbType.Money).Value = TextBox2.Text;
                cmd2.Parameters.Add("@_elrebh", SqlDbType.Money).Value = profit;
                cmd2.Parameters.Add("@_date", SqlDbType.DateTime).Value = System.DateTime.Now;
                // UserName holds the same Label__currency sum as total_buying when GridView1 came
                // from the checkbox handler, so the stored total and the profit agree.
                cmd2.Parameters.Add("@_total_buying", SqlDbType.Money).Value = (double.Parse(UserName.Text));
                cmd2.Parameters.Add("@_name_3mal", SqlDbType.NVarChar).Value = (TextBox3.Text);
                cmd2.Parameters.Add("@amount", SqlDbType.Float).Value = (double.Parse(TextBox4.Text));
                cnn.Open();
                // ExecuteScalar returns the first column of the first row the procedure yields,
                // used here as the new sale id. Each loop pass below parses it with int.Parse. If
                // the procedure yields no row, the result is null and ToString throws before any
                // process is linked.
                string process_selling = cmd2.ExecuteScalar().ToString();

                cnn.Close();

           

            int row1 = 0;

            
            // Each row gets two separate calls with no transaction: first the link to the sale,
            // then the complete flag. A failure part way leaves the earlier rows linked and
            // completed.
            foreach (GridViewRow row in GridView1.Rows)
            {
                int sh_selling = int.Parse(process_selling);
                int id_process = int.Parse(GridView1.Rows[row1].Cells[0].Text);
                
                SqlCommand cmd3 = new SqlCommand("add_process_selling_buying ", cnn);
                cmd3.CommandType = System.Data.CommandType.StoredProcedure;
                cmd3.Parameters.Add("@id_process_selling", SqlDbType.Int).Value = (sh_selling);
                cmd3.Parameters.Add("@id_process", SqlDbType.Int).Value = (id_process);
                
                row1++;
                cnn.Open();
                cmd3.ExecuteNonQuery();
                cnn.Close();
               
                // Completing the process removes it from GridView2's query on a later first load.
                SqlCommand cmd4 = new SqlCommand("update_complite_buying_process ", cnn);
                cmd4.CommandType = System.Data.CommandType.StoredProcedure;
                cmd4.Parameters.Add("@_id", SqlDbType.Int).Value = (id_process);
               
                cnn.Open();
                cmd4.ExecuteNonQuery();
                cnn.Close();

            }
            // The split rereads GridView1, TextBox1, TextBox2 and UserName, so they must still
            // hold the values used above. The sale id is passed on as text.
            add_rebe7_custmer(process_selling);

        }

        /// <summary>
        /// Reads the highest id_process_selling. Then, for each GridView1 row, it finds the first
        /// user in _nsbet_el3amel for that process and adds that user's amounts over all GridView1
        /// rows into money_elle_3laih.
        /// </summary>
        protected void Button4_Click(object sender, EventArgs e)
        {
           
            SqlConnection CnnString = new SqlConnection(@"Data Source=.;Initial Catalog=ma5zen;Integrated Security=True");
            int id = 0;
            using (SqlCommand cmd = new SqlCommand(" SELECT MAX(id_process_selling)  from _process_selling ", CnnString))
            {
                CnnString.Open();
                SqlDataReader rdr = cmd.ExecuteReader();

               

                rdr.Read();
                // An empty _process_selling makes MAX return NULL, whose text fails TryParse and
                // leaves id at 0.
                int.TryParse(rdr[0].ToString(), out id);
                CnnString.Close();

               
               
            }

            int row = 0;
            foreach (GridViewRow row0 in GridView1.Rows)
            {
                int id_process = int.Parse(GridView1.Rows[row].Cells[0].Text);

                
                int id_user = 0;
                using (SqlCommand cmd1 = new SqlCommand(" SELECT *  from _nsbet_el3amel where id_process = @id_process", CnnString))
                {
                    cmd1.Parameters.Add("@id_process", SqlDbType.Int).Value = id_process;
                    CnnString.Open();
                    SqlDataReader rdr = cmd1.ExecuteReader();



                    // Only the first matching row is read, and its second column is taken as the
                    // user id. With no match, id_user stays 0, so the inner queries look for user
                    // 0.
                    if (rdr.Read())
                        id_user = int.Parse(rdr[1].ToString());
                    CnnString.Close();



                }
               

                double money_elle_3laih=0;
                int row1 = 0;
                foreach (GridViewRow row2 in GridView1.Rows)
                {
                    int id_process1 = int.Parse(GridView1.Rows[row1].Cells[0].Text);

                    using (SqlCommand cmd = new SqlCommand(" SELECT *  from _nsbet_el3amel where id_process = @id_process and id_user = @id_user", CnnString))
                    {
                        cmd.Parameters.Add("@id_process", SqlDbType.Int).Value = id_process1;
                        cmd.Parameters.Add("@id_user", SqlDbType.Int).Value = id_user;
                        CnnString.Open();
                        SqlDataReader rdr = cmd.ExecuteReader();



                        // The third column of the matching row adds to the total; a process with
                        // no row for that user adds nothing.
                        if (rdr.Read())
                            money_elle_3laih += double.Parse(rdr[2].ToString());
                        CnnString.Close();


                        

                    }
                    row1++;
                }
                row++;
            }
           

           

        }

        /// <summary>
        /// Works out the same per-user figures as add_rebe7_custmer from GridView1 and the text
        /// boxes and appends each figure to the drop-down lists; the grouping and formulas are
        /// traced there.
        /// </summary>
        protected void Button5_Click(object sender, EventArgs e)
        {
            int row = 0;
            int[] id_cu_user = new int[100];
            double[] total_user_el3mel = new double[100];
            int i = 0;
            SqlConnection CnnString = new SqlConnection(@"Data Source=.;Initial Catalog=ma5zen;Integrated Security=True");
             int j = 0;

             foreach (GridViewRow row1 in GridView1.Rows)
            {
                int id_process = int.Parse(GridView1.Rows[row].Cells[0].Text);

                using (SqlCommand cmd1 = new SqlCommand(" SELECT *  from _nsbet_el3amel where id_process = @id_process", CnnString))
                {
                    cmd1.Parameters.Add("@id_process", SqlDbType.Int).Value = id_process;
                    CnnString.Open();
                    SqlDataReader rdr = cmd1.ExecuteReader();

                    if (rdr.HasRows)
                    {

                        while (rdr.Read())
                        {
                            int h = 0;
                            bool found = false;
                            for (h = 0; h <= i; h++)
                            {
                                if (id_cu_user[h] == int.Parse((rdr[1].ToString())))
                                {
                                    total_user_el3mel[h] += double.Parse((rdr[2].ToString()));
                                    j++;
                                    found = true;
                                    break;
                                }
                                
                            }
                            
                            if (!found)
                            {
                                id_cu_user[i] = int.Parse((rdr[1].ToString()));
                                total_user_el3mel[i] = double.Parse( (rdr[2].ToString()));
                                j++;
                            }
                            i++;
                        }
                       
                       

                       
                    }
                    CnnString.Close();
                    row++;

                }
             }
            
                double[] nsbet_ayn_khas = new double[100];
            double[] bellat_ayn_khas = new double[100];

            for (int ii = 0; ii <= j; ii++)
                
            {
                
                
                int id_user = id_cu_user[ii];

                using (SqlCommand cmd1 = new SqlCommand(" SELECT *  from _user where id_user = @id_user", CnnString))
                {
                    cmd1.Parameters.Add("@id_user", SqlDbType.Int).Value = id_user;
                    CnnString.Open();
                    SqlDataReader rdr = cmd1.ExecuteReader();
                    if (rdr.HasRows)
                    {

                        while (rdr.Read())
                        {
                            nsbet_ayn_khas[ii] = int.Parse((rdr[5].ToString()));
                            bellat_ayn_khas[ii] = double.Parse((rdr[2].ToString()));
                            DropDownList6.Items.Add(nsbet_ayn_khas[ii].ToString());
                        }
                    }
                    CnnString.Close();
                }

             }




                for (int n = 0; n <= j ; n++)
                {
                    if (id_cu_user[n] != 0)
                    {
                        DropDownList1.Items.Add(id_cu_user[n].ToString());
                        DropDownList2.Items.Add(total_user_el3mel[n].ToString());
                        double elcharap = double.Parse(UserName.Text);
                        double elanaaz = total_user_el3mel[n] / elcharap;
                        double profit = double.Parse(TextBox1.Text) - (double.Parse(UserName.Text) + double.Parse(TextBox2.Text));
                        double user_profit = elanaaz * profit;
                        DropDownList3.Items.Add(user_profit.ToString());
                        double admin_rate = nsbet_ayn_khas[n] / 100;
                        double sbet = user_profit * admin_rate;

                     

                        DropDownList4.Items.Add(sbet.ToString());
                         double blat = user_profit - sbet;
                        DropDownList5.Items.Add(blat.ToString());
                        bellat_ayn_khas[n] += blat;
                        DropDownList7.Items.Add(bellat_ayn_khas[n].ToString());
                      
                       
                        SqlCommand cmd2 = new SqlCommand("[add_reb7_el3mel ", CnnString);
                        cmd2.CommandType = System.Data.CommandType.StoredProcedure;
                        cmd2.Parameters.Add("@id_user", SqlDbType.Int).Value = id_cu_user[n];
                        cmd2.Parameters.Add("@totla_money_el3mel", SqlDbType.Money).Value = double.Parse(UserName.Text);
                        cmd2.Parameters.Add("@_elreb7", SqlDbType.Money).Value = user_profit;
                        cmd2.Parameters.Add("@_elreb7_admin", SqlDbType.Money).Value = sbet;
                        cmd2.Parameters.Add("@_balance", SqlDbType.Money).Value = blat;
                           
                        
                    }
                }
        }

         /// <summary>
         /// Splits the sale's profit among the users linked to the GridView1 processes in three
         /// passes. First it groups amounts per user, then it loads each user's rate, balance and
         /// name, then it computes and writes each share. The sale id from Button3 is stored with
         /// every user row.
         /// </summary>
         public void add_rebe7_custmer(string process_selling)
        {
            int row = 0;
            double admin_balance = 0;
            // Parallel arrays indexed by slot: id_cu_user holds a user id and total_user_el3mel
            // that user's summed amount, with 0 meaning an empty slot. Since one slot past the
            // last row is read later, at most 99 share rows fit.
            int[] id_cu_user = new int[100];
            double[] total_user_el3mel = new double[100];
            int i = 0;
            SqlConnection CnnString = new SqlConnection(@"Data Source=.;Initial Catalog=ma5zen;Integrated Security=True");
            int j = 0;

            using (SqlCommand cmd1 = new SqlCommand(" SELECT *  from _admin", CnnString))
            {
                CnnString.Open();
                SqlDataReader rdr = cmd1.ExecuteReader();

                if (rdr.HasRows)
                {

                    while (rdr.Read())
                    {


                        // admin_balance starts as the fifth column of the last _admin row, the
                        // column the master page shows in Label1, and gains each admin cut in the
                        // last pass.
                        admin_balance = double.Parse((rdr[4].ToString()));
                    }



                }
                CnnString.Close();

            }

                foreach (GridViewRow row1 in GridView1.Rows)
            {
                int id_process = int.Parse(GridView1.Rows[row].Cells[0].Text);

                using (SqlCommand cmd1 = new SqlCommand(" SELECT *  from _nsbet_el3amel where id_process = @id_process", CnnString))
                {
                    cmd1.Parameters.Add("@id_process", SqlDbType.Int).Value = id_process;
                    CnnString.Open();
                    SqlDataReader rdr = cmd1.ExecuteReader();

                    if (rdr.HasRows)
                    {

                        while (rdr.Read())
                        {
                            int h = 0;
                            bool found = false;
                            // The search covers slots 0 to i, including the still-empty slot i. A
                            // matching id adds the amount to that slot; otherwise the row claims
                            // slot i.
                            for (h = 0; h <= i; h++)
                            {
                                if (id_cu_user[h] == int.Parse((rdr[1].ToString())))
                                {
                                    total_user_el3mel[h] += double.Parse((rdr[2].ToString()));
                                    j++;
                                    found = true;
                                    break;
                                }

                            }

                            if (!found)
                            {
                                id_cu_user[i] = int.Parse((rdr[1].ToString()));
                                total_user_el3mel[i] = double.Parse((rdr[2].ToString()));
                                j++;
                            }
                            // i and j both rise once per row read, so a repeated user leaves a
                            // slot empty. Example: rows (7, 50), (9, 30), (7, 20) give slot 0 =
                            // user 7 with 70 and slot 1 = user 9 with 30, leave slots 2 and 3
                            // empty, and end with j = 3.
                            i++;
                        }




                    }
                    CnnString.Close();
                    row++;

                }
            }

            double[] nsbet_ayn_khas = new double[100];
            double[] bellat_ayn_khas = new double[100];
            string[] name_user = new string[100];
            // Visits slots 0 to j, empty ones included; an empty slot queries user id 0.
            for (int ii = 0; ii <= j; ii++)

            {
                int id_user = id_cu_user[ii];

                using (SqlCommand cmd1 = new SqlCommand(" SELECT *  from _user where id_user = @id_user", CnnString))
                {
                    cmd1.Parameters.Add("@id_user", SqlDbType.Int).Value = id_user;
                    CnnString.Open();
                    SqlDataReader rdr = cmd1.ExecuteReader();
                    if (rdr.HasRows)
                    {

                        while (rdr.Read())
                        {
                            // Column 5 is the percentage later turned into admin_rate and must be
                            // integer text for int.Parse. Column 2 is the user's current balance
                            // and column 1 the name. If several rows match, the last one wins.
                            nsbet_ayn_khas[ii] = int.Parse((rdr[5].ToString()));
                            bellat_ayn_khas[ii] = double.Parse((rdr[2].ToString()));
                            name_user[ii] = (rdr[1].ToString());
                            DropDownList6.Items.Add(nsbet_ayn_khas[ii].ToString());
                        }
                    }
                    CnnString.Close();
                }

            }

            for (int n = 0; n <= j; n++)
            {
                // Slots holding 0 are skipped, which drops both the gaps left by repeated users
                // and any user whose id is 0.
                if (id_cu_user[n] != 0)
                {
                    DropDownList1.Items.Add(id_cu_user[n].ToString());
                    DropDownList2.Items.Add(total_user_el3mel[n].ToString());
                    double elcharap = double.Parse(UserName.Text);
                    // The user's share is their summed amount divided by UserName; a UserName of 0
                    // gives infinity or NaN rather than an exception.
                    double elanaaz = total_user_el3mel[n] / elcharap;
                    // profit is the same for every user: TextBox1 minus the sum of UserName and
                    // TextBox2.
                    double profit = double.Parse(TextBox1.Text) - (double.Parse(UserName.Text) + double.Parse(TextBox2.Text));
                    double user_profit = elanaaz * profit;
                    DropDownList3.Items.Add(user_profit.ToString());
                    // nsbet_ayn_khas is a double array, so the division keeps the fraction.
                    // Example: UserName 350, user total 70, TextBox1 500 and TextBox2 20 give
                    // share 0.2, profit 130 and user_profit 26. A rate of 10 then gives sbet 2.6
                    // and blat 23.4, and a balance of 100 becomes 123.4.
                    double admin_rate = nsbet_ayn_khas[n] / 100;
                    double sbet = user_profit * admin_rate;



                    DropDownList4.Items.Add(sbet.ToString());
                    // admin_balance collects every admin cut on top of the value read from _admin
                    // and is written once after the loop.
                    admin_balance += sbet;
                    double blat = user_profit - sbet;
                    DropDownList5.Items.Add(blat.ToString());
                    bellat_ayn_khas[n] += blat;
                    DropDownList7.Items.Add(bellat_ayn_khas[n].ToString());


                    SqlCommand cmd2 = new SqlCommand("add_reb7_el3mel ", CnnString);
                    cmd2.CommandType = System.Data.CommandType.StoredProcedure;
                    // The sale id goes in as the text returned by ExecuteScalar in Button3.
                    cmd2.Parameters.Add("@id_process_selling", SqlDbType.NVarChar).Value = process_selling;
                    cmd2.Parameters.Add("@id_user", SqlDbType.Int).Value = id_cu_user[n];
                    cmd2.Parameters.Add("@totla_money_el3mel", SqlDbType.Money).Value = total_user_el3mel[n];
                    cmd2.Parameters.Add("@_elreb7", SqlDbType.Money).Value = user_profit;
                    cmd2.Parameters.Add("@_elreb7_admin", SqlDbType.Money).Value = sbet;
                    cmd2.Parameters.Add("@_balance", SqlDbType.Money).Value = blat;
                    // name_user[n] is null when no _user row matched, and the ToString call then
                    // throws after earlier users were already written.
                    cmd2.Parameters.Add("@name_user", SqlDbType.NVarChar).Value = name_user[n].ToString();

                    CnnString.Open();
                    cmd2.ExecuteNonQuery();
                    CnnString.Close();

                    // The new absolute balance is sent, the old balance plus blat, not the
                    // increment.
                    SqlCommand cmd3 = new SqlCommand("_update_balance_user ", CnnString);
                    cmd3.CommandType = System.Data.CommandType.StoredProcedure;
                    cmd3.Parameters.Add("@id_user", SqlDbType.Int).Value = id_cu_user[n];
                    cmd3.Parameters.Add("@_balance", SqlDbType.Money).Value = bellat_ayn_khas[n];
                    CnnString.Open();
                    cmd3.ExecuteNonQuery();
                    CnnString.Close(); //زيادة رصيد المشترى

                   


                }
            }


            // Runs once per sale, after all user rows, with the fixed id 1 and the accumulated
            // admin_balance. Each earlier write commits separately, so a failure before this point
            // leaves user balances changed but this call not made.
            SqlCommand cmd4 = new SqlCommand("add_admin_money ", CnnString);
            cmd4.CommandType = System.Data.CommandType.StoredProcedure;
            cmd4.Parameters.Add("@id", SqlDbType.Int).Value = 1;
            cmd4.Parameters.Add("@_ballance", SqlDbType.Money).Value = admin_balance;
            CnnString.Open();
            cmd4.ExecuteNonQuery();
            CnnString.Close();
        }
        /// <summary>
        /// Shows GridView2 again and hides Panel2.
        /// </summary>
        protected void Button6_Click(object sender, EventArgs e)
        {
            GridView2.Visible = true;
            Panel2.Visible = false;
            

        }

        /// <summary>
        /// Swaps the sales list for the GridView5 rows loaded by
        /// CheckBox22_grid_SelectedIndexChanged.
        /// </summary>
        protected void Button7_Click(object sender, EventArgs e)
        {
            GridView5.Visible = true;
            GridView4.Visible = false;
            
        }
       
    }
}
