/*
 * Fills the WinForms views and fields of the open forms from DataSets returned by the shared
 * DBManager, and saves customers through stored procedures. Form references are captured once,
 * when a Logic object is created, so each method works only if its form was already open then;
 * UdfyldKunde is the one method that creates its own form. Most builders clear a ListView, add
 * columns, then add one item per row not marked deleted, across every table in the DataSet.
 * GemKunde tries an insert first and falls back to an update after the user confirms.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using HovedOpgave.DB;
using HovedOpgave.GUI;

namespace HovedOpgave{
    class Logic{

        /// <summary>
        /// Obtained through DBManager.Instance() and used for every query in this class; which data
        /// each Hent call returns is decided there.
        /// </summary>
        DBManager dbconn = DBManager.Instance();
        /// <summary>
        /// Application.OpenForms returns null for a form name that is not open, so these four
        /// fields stay null, and the methods that use them throw NullReferenceException if the
        /// matching form was opened only after this object was built.
        /// </summary>
        Form1 menu = (Form1)Application.OpenForms["Form1"];
        Vogn vogn = (Vogn)Application.OpenForms["Vogn"];
        Kunde kunde = (Kunde)Application.OpenForms["Kunde"];
        GUI.UdlejningsForm udlejning = (GUI.UdlejningsForm)Application.OpenForms["UdlejningsForm"]; 

        
        /// <summary>
        /// Metode til at visualisere listeview ved udjlejning
        /// </summary>
        #region BuildKuKundeview
        public void BuildKuKundeview()
        {
            // Unlike the other builders the view is not cleared first, so the four columns and the
            // rows are appended to whatever kKundeView already holds.
            kunde.kKundeView.Columns.Add("Vognnr", 50, HorizontalAlignment.Left);
            kunde.kKundeView.Columns.Add("Vogn", 120, HorizontalAlignment.Left);
            kunde.kKundeView.Columns.Add("Startdato", 100, HorizontalAlignment.Left);
            kunde.kKundeView.Columns.Add("Slutdato", 80, HorizontalAlignment.Left);

            DataSet ds = dbconn.KKundeView();

            foreach (DataTable dt in ds.Tables)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // Rows marked Deleted are skipped because reading their columns through the
                    // indexer would throw DeletedRowInaccessibleException; the same check is
                    // repeated in every loop below.
                    if (dt.Rows[i].RowState != DataRowState.Deleted)
                    {
                        DataRow dr = dt.Rows[i];
                        ListViewItem lvi = new ListViewItem(dr["Vognnr"].ToString());
                        lvi.SubItems.Add(dr["vogn"].ToString());
                        lvi.SubItems.Add(dr["startdato"].ToString());
                        lvi.SubItems.Add(dr["slutdato"].ToString());
                        kunde.kKundeView.Items.Add(lvi);
                    }
                }
            }
        }
        #endregion


        #region UdfyldKunde
        public void UdfyldKunde()
        {
            // The kunde field is replaced by a new, shown Kunde form, so later calls on this Logic
            // object, such as BuildKuKundeview, act on this new form rather than the one found at
            // construction.
            kunde = new Kunde();
            kunde.Show();
            
            DataSet ds = dbconn.HentKunde();
            // Each row overwrites the same text boxes, so if HentKunde returns several rows the
            // form ends up showing the last one; with no rows the boxes keep their defaults.
            foreach (DataTable dt in ds.Tables)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    if (dt.Rows[i].RowState != DataRowState.Deleted)
                    {
                        DataRow dr = dt.Rows[i];
                        kunde.KTelefon.Text = dr["Telefonnr"].ToString();
                        kunde.KNavn.Text = dr["Navn"].ToString();
                        kunde.Kadr.Text = dr["Adresse"].ToString();
                        kunde.KPostnr.Text = dr["Postnr"].ToString();
                        kunde.Kby.Text = dr["ByNavn"].ToString();
                        kunde.Kland.Text = dr["Land"].ToString();
                        kunde.Kcvr.Text = dr["Cvr"].ToString();
                        kunde.KKPerson.Text = dr["Kontaktperson"].ToString();
                        kunde.Kemail.Text = dr["Email"].ToString();
                        kunde.KFax.Text = dr["Fax"].ToString();

                    }
                }
            }
        }
        #endregion


        /// <summary>
        /// Metode til at visualize gaspriser
        /// </summary>
        #region BuildGasPrisView
        public void BuildGasPrisView()
        {
            // ListView.Clear removes columns as well as items, which is why the columns are added
            // again right after; without the clear, each refresh would duplicate both.
            menu.gasPrisView.Clear();
            menu.gasPrisView.Columns.Add("Kg", 100, HorizontalAlignment.Left);
            menu.gasPrisView.Columns.Add("Pris", 80, HorizontalAlignment.Left);

            DataSet ds = dbconn.HentGasPris();

            foreach (DataTable dt in ds.Tables)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    if (dt.Rows[i].RowState != DataRowState.Deleted)
                    {
                        DataRow dr = dt.Rows[i];
                        ListViewItem lvi = new ListViewItem(dr["Kg"].ToString());
                        lvi.SubItems.Add(dr["Pris"].ToString());
                        menu.gasPrisView.Items.Add(lvi);
                    }
                }
            }
        }           
        #endregion


        /// <summary>
        /// Metode til at hente kg
        /// </summary>
        #region GasKg
        public void GasKg()
        {
            // Uses the same gas price query as BuildGasPrisView but puts only the Kg values into
            // the OUGas list on the rental form.
            DataSet ds = dbconn.HentGasPris();

            foreach (DataTable dt in ds.Tables)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    if (dt.Rows[i].RowState != DataRowState.Deleted)
                    {
                        DataRow dr = dt.Rows[i];
                        // Items are appended without clearing OUGas, so each call adds another
                        // copy of every Kg value.
                        udlejning.OUGas.Items.Add(dr["Kg"].ToString());
                    }
                }
            } 
        }
        #endregion

        /// <summary>
        /// Metode til at visualize udlejndis priser
        /// </summary>
        #region BuildUdlejningPrisView
        public void BuildUdlejningPrisView()
        {
            menu.udlejningPrisView.Clear();
            menu.udlejningPrisView.Columns.Add("Måned", 125, HorizontalAlignment.Left);
            menu.udlejningPrisView.Columns.Add("Campingvogn pr. uge", 125, HorizontalAlignment.Left);
            menu.udlejningPrisView.Columns.Add("Campingvogn pr. dag", 125, HorizontalAlignment.Left);
            menu.udlejningPrisView.Columns.Add("Teltvogn pr. uge", 125, HorizontalAlignment.Left);
            menu.udlejningPrisView.Columns.Add("Teltvogn pr. dag", 125, HorizontalAlignment.Left);

            DataSet ds = dbconn.VisUdlejningsPriser();

            foreach (DataTable dt in ds.Tables)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    if (dt.Rows[i].RowState != DataRowState.Deleted)
                    {
                        DataRow dr = dt.Rows[i];
                        decimal CampingvognUge, CampingvognDag, TeltvognUge, TeltvognDag;
                        // Values go through ToString and decimal.Parse, both using the current
                        // culture, so the text must parse back; a DBNull column gives an empty
                        // string and Parse throws FormatException.
                        CampingvognUge = decimal.Parse(dr["CampingvognUge"].ToString());
                        CampingvognDag = decimal.Parse(dr["CampingvognDag"].ToString());
                        TeltvognUge = decimal.Parse(dr["TeltvognUge"].ToString());
                        TeltvognDag = decimal.Parse(dr["TeltvognDag"].ToString());

                        ListViewItem lvi = new ListViewItem(dr["Måned"].ToString());
                        // Math.Round on a decimal rounds a midpoint to the even digit, so 12.345
                        // shows as 12.34 and 12.355 as 12.36; the ToString output also follows the
                        // current culture.
                        lvi.SubItems.Add(Math.Round(CampingvognUge, 2).ToString());
                        lvi.SubItems.Add(Math.Round(CampingvognDag, 2).ToString());
                        lvi.SubItems.Add(Math.Round(TeltvognUge, 2).ToString());
                        lvi.SubItems.Add(Math.Round(TeltvognDag, 2).ToString());
                        menu.udlejningPrisView.Items.Add(lvi);
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Metode til at visualize betalings status
        /// </summary>
        #region BuildBetalingView
        public void BuildBetalingView()
        {
            menu.betalingView.Clear();
            menu.betalingView.Columns.Add("Udlejningsnr", 40, HorizontalAlignment.Left);
            menu.betalingView.Columns.Add("Navn", 110, HorizontalAlignment.Left);
            menu.betalingView.Columns.Add("Betalt", 120, HorizontalAlignment.Left);

            DataSet ds = dbconn.HentBetalinger();
            // Collects the items of unpaid rentals across all tables so they can be coloured after
            // being added to the view.
            ArrayList AlBetalings = new ArrayList();


            foreach (DataTable dt in ds.Tables)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    if (dt.Rows[i].RowState != DataRowState.Deleted)
                    {
                        DataRow dr = dt.Rows[i];
                        ListViewItem lvi = new ListViewItem(dr["Udlejningsnr"].ToString());
                        lvi.SubItems.Add(dr["Navn"].ToString());
                        lvi.SubItems.Add(dr["Betalt"].ToString());
                        menu.betalingView.Items.Add(lvi);

                        #region Rykker om betalings status
                        // The comparison is exact and case-sensitive, so only a Betalt value of
                        // exactly Ikke Betalt marks a row; any other text, including an empty
                        // value, leaves it uncoloured.
                        if (lvi.SubItems[2].Text == "Ikke Betalt")
                        {
                                AlBetalings.Add(lvi); 
                        }
                            // This loop runs once per row and recolours every unpaid item gathered
                            // so far; with three unpaid rows the first one is set pink three
                            // times, with the same result as once.
                            foreach (ListViewItem betaling in AlBetalings)
                            {
                                betaling.BackColor = System.Drawing.Color.LightPink;
                            }
                        #endregion

                    }
                }
            }
        }
        #endregion

        #region UdfyldVogne
        //Vis oplysninger om vogn
        public void UdfyldVogne()
        {

            // As in UdfyldKunde, each row overwrites the same fields of the Vogn form, so the last
            // returned row is what stays displayed.
            DataSet ds = dbconn.HentVogn();
            foreach (DataTable dt in ds.Tables)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    if (dt.Rows[i].RowState != DataRowState.Deleted)
                    {
                        DataRow dr = dt.Rows[i];
                        vogn.vVognnr.Text = dr["Vognnr"].ToString();
                        vogn.vVogntype.Text = dr["Vogntype"].ToString();
                        vogn.vType.Text = dr["Type"].ToString();
                        vogn.vAlder.Text = dr["Alder"].ToString();
                        vogn.vPersoner.Text = dr["Personer"].ToString();
                        vogn.vVægt.Text = dr["Vægt"].ToString();
                        vogn.vTotalvægt.Text = dr["Totalvægt"].ToString();
                        vogn.vIndretning.Text = dr["Indretning"].ToString();
                    }
                }
            }           
        }       
        #endregion


        #region SletVogn
        //Slet vogn
        public void SletVogn()
        {
            // With no selection there is nothing to confirm, and SelectedItems[0] below would
            // throw, so the method returns before building the messages.
            if (menu.VogneView.SelectedItems.Count == 0)
                return;
            // Both texts are built up front; Message names the first column (Vognnr) of the first
            // selected item and is shown only for exactly one selection, Message1 gives the count
            // for two or more.
            string Message = "Er du sikker på at du vil slette vognen " + menu.VogneView.SelectedItems[0].SubItems[0].Text + " ?";
            string Message1 = "Er du sikker på at du vil slette " + menu.VogneView.SelectedItems.Count + " Vogne ?";
            string Caption = "Slet Vogn";
            MessageBoxButtons Buttons = MessageBoxButtons.YesNo;
            DialogResult Result;
            if (menu.VogneView.SelectedItems.Count == 1)
                Result = MessageBox.Show(Message, Caption, Buttons);
            else
                Result = MessageBox.Show(Message1, Caption, Buttons);
            if (Result == DialogResult.Yes)
            {
                // DBManager.SletVogn takes no arguments, so the selection is not passed from here,
                // and VogneView is not rebuilt afterwards; a fresh list needs a call to VisVogne.
                dbconn.SletVogn();
            }
        }     
        #endregion

        #region VisVogne
        //Visning af vogne i listeview
        public void VisVogne()
        {
            // Rebuilds the vehicle list; SletVogn reads SelectedItems[0].SubItems[0], so Vognnr
            // must stay the first column.
            menu.VogneView.Clear();
            menu.VogneView.Columns.Add("Vognnr", 55, HorizontalAlignment.Left);
            menu.VogneView.Columns.Add("Type", 135, HorizontalAlignment.Left);
            menu.VogneView.Columns.Add("Alder", 40, HorizontalAlignment.Left);


            DataSet ds = dbconn.HentAlleVogn();

            foreach (DataTable dt in ds.Tables)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    if (dt.Rows[i].RowState != DataRowState.Deleted)
                    {
                        DataRow dr = dt.Rows[i];                       
                        ListViewItem lvi = new ListViewItem(dr["Vognnr"].ToString());
                        lvi.SubItems.Add(dr["Type"].ToString());
                        lvi.SubItems.Add(dr["Alder"].ToString());
                        menu.VogneView.Items.Add(lvi);
                    }
                }
            }
        }
        #endregion

        #region HentKunde
        //Hent kunde med tlf nr fra databasen
        public void HentKunde()
        {
            // Fills the rental form's customer fields from the same HentKunde query that
            // UdfyldKunde uses; fax, CVR and contact person are not shown here, and the last row
            // wins.
            DataSet ds = dbconn.HentKunde();
            foreach (DataTable dt in ds.Tables)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    if (dt.Rows[i].RowState != DataRowState.Deleted)
                    {
                        DataRow dr = dt.Rows[i];
                        udlejning.OUTelefon.Text = dr["Telefonnr"].ToString();
                        udlejning.OUNavn.Text = dr["Navn"].ToString();
                        udlejning.OUAdresse.Text = dr["Adresse"].ToString();
                        udlejning.OUPostNr.Text = dr["Postnr"].ToString();
                        udlejning.OUBy.Text = dr["ByNavn"].ToString();
                        udlejning.OULand.Text = dr["Land"].ToString();
                        udlejning.OUEmail.Text = dr["Email"].ToString();
                    }
                }
            } 
        }     
        #endregion

        #region GemKunde
        //Opret kunden, eller opdater den hvis telefonnummeret findes i forvejen (som Form1.GemButton_Click)
        public bool GemKunde(string telefonNr, string navn, string adresse, string postNr, string byNavn, string land, string email, string fax, string cvr, string kontaktperson)
        {
            // The connection is built from DBManager's connection string rather than shared with
            // it, so this method opens and closes it itself.
            System.Data.SqlClient.SqlConnection con = new System.Data.SqlClient.SqlConnection(dbconn.ConnectionStringAsString());
            try
            {
                System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand("spAddKunde", con);
                cmd.CommandType = CommandType.StoredProcedure;
                // TelefonNr and Fax are declared Int but given strings; SqlClient converts them
                // only when the command runs, so text that is not a whole number fails at
                // ExecuteNonQuery.
                cmd.Parameters.Add("@TelefonNr", SqlDbType.Int).Value = telefonNr;
                cmd.Parameters.Add("@Navn", SqlDbType.VarChar).Value = navn;
                cmd.Parameters.Add("@Adresse", SqlDbType.VarChar).Value = adresse;
                cmd.Parameters.Add("@PostNr", SqlDbType.VarChar).Value = postNr;
                cmd.Parameters.Add("@ByNavn", SqlDbType.VarChar).Value = byNavn;
                cmd.Parameters.Add("@Land", SqlDbType.VarChar).Value = land;
                cmd.Parameters.Add("@EMail", SqlDbType.VarChar).Value = email;
                // An empty fax becomes "0" so the Int conversion has a number to work with; fax ""
                // is sent as 0, while "1234" is passed unchanged.
                cmd.Parameters.Add("@Fax", SqlDbType.Int).Value = fax == "" ? "0" : fax;
                cmd.Parameters.Add("@cvr", SqlDbType.VarChar).Value = cvr;
                cmd.Parameters.Add("@Kontaktperson", SqlDbType.VarChar).Value = kontaktperson;

                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                return true;
            }
            catch (FormatException)
            {
                // Returning false tells the caller nothing was saved; the message speaks of empty
                // fields, but any FormatException from the insert lands here.
                con.Close();
                MessageBox.Show("Nogle felter er ikke udfyldt!");
                return false;
            }
            catch (System.Data.SqlClient.SqlException)
            {
                // Any SqlException from the insert leads here, such as the one the region comment
                // expects for an existing telephone number; only a Yes answer falls through to the
                // update, anything else returns false.
                con.Close();
                if (MessageBox.Show(navn + " Vil blive gemt\nVil du fortsætte ?", "Gem Kunde", MessageBoxButtons.YesNo) != DialogResult.Yes)
                    return false;
            }
            try
            {
                // A new connection is created for the update, since the first one was closed in
                // the handler above.
                con = new System.Data.SqlClient.SqlConnection(dbconn.ConnectionStringAsString());
                System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand("spUpdateKunde", con);
                cmd.CommandType = CommandType.StoredProcedure;
                // The update sends no ByNavn or Land, so those two values never reach
                // spUpdateKunde, and Fax is VarChar here, so an empty fax goes as an empty string
                // rather than "0".
                cmd.Parameters.Add("@TelefonNr", SqlDbType.Int).Value = telefonNr;
                cmd.Parameters.Add("@Navn", SqlDbType.VarChar).Value = navn;
                cmd.Parameters.Add("@Adresse", SqlDbType.VarChar).Value = adresse;
                cmd.Parameters.Add("@PostNr", SqlDbType.VarChar).Value = postNr;
                cmd.Parameters.Add("@EMail", SqlDbType.VarChar).Value = email;
                cmd.Parameters.Add("@Fax", SqlDbType.VarChar).Value = fax;
                cmd.Parameters.Add("@cvr", SqlDbType.VarChar).Value = cvr;
                cmd.Parameters.Add("@Kontaktperson", SqlDbType.VarChar).Value = kontaktperson;

                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                return true;
            }
            catch (FormatException)
            {
                // Only FormatException is caught on the update; a SqlException from spUpdateKunde
                // propagates to the caller.
                MessageBox.Show("Nogle felter er ikke udfyldt!");
                return false;
            }
        }
        #endregion

        #region vis kunder
        //Visning af kunder i listeview
        public void VisKunder()
        {
            // Rebuilds the customer list with only telephone number and name, taken from the
            // KundeView query.
            menu.kunderView.Clear();
            menu.kunderView.Columns.Add("Telefonnr", 65, HorizontalAlignment.Left);
            menu.kunderView.Columns.Add("Navn", 120, HorizontalAlignment.Left);

            DataSet ds = dbconn.KundeView();

            foreach (DataTable dt in ds.Tables)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    if (dt.Rows[i].RowState != DataRowState.Deleted)
                    {
                        DataRow dr = dt.Rows[i];
                        ListViewItem lvi = new ListViewItem(dr["Telefonnr"].ToString());
                        lvi.SubItems.Add(dr["Navn"].ToString());
                        menu.kunderView.Items.Add(lvi);
                    }
                }
            } 
        }      
        #endregion

    }
}
