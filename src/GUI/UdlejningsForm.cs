/*
 * Books the vehicle whose id is in OUVogn for a customer and stores it. The constructor sets a
 * one-week default period and wires both date pickers to one price handler. That handler fetches
 * the vehicle's type through spHentVogn and takes the start month's row from
 * db.VisUdlejningsPriser. Gem parses the price, saves the customer through Logic().GemKunde and
 * then calls spOpretUdlejning. Text boxes such as OUVogn and OUTelefon are public, so code outside
 * the class can fill them before the form is shown.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using HovedOpgave.DB;

namespace HovedOpgave.GUI
{
    /// <summary>
    /// Udlejning af en ledig vogn fra kalenderen: kunde, periode, gas og pris
    /// efter prislisten for startmåneden. Viser også kunden til en udlejet vogn.
    /// </summary>
    public class UdlejningsForm : System.Windows.Forms.Form
    {
        #region Klare komponenter
        private System.ComponentModel.IContainer components = null;
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.OUTelefon = new System.Windows.Forms.TextBox();
            this.OUNavn = new System.Windows.Forms.TextBox();
            this.OUAdresse = new System.Windows.Forms.TextBox();
            this.OUPostNr = new System.Windows.Forms.TextBox();
            this.OUBy = new System.Windows.Forms.TextBox();
            this.OULand = new System.Windows.Forms.TextBox();
            this.OUEmail = new System.Windows.Forms.TextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.OUVogn = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.OUStartDato = new System.Windows.Forms.DateTimePicker();
            this.label10 = new System.Windows.Forms.Label();
            this.OUSlutDato = new System.Windows.Forms.DateTimePicker();
            this.label11 = new System.Windows.Forms.Label();
            this.OUAntalDage = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.OUGas = new System.Windows.Forms.ComboBox();
            this.label13 = new System.Windows.Forms.Label();
            this.OUDiverse = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.OUPris = new System.Windows.Forms.TextBox();
            this.OUGem = new System.Windows.Forms.Button();
            this.OULuk = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.OUTelefon);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.OUNavn);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.OUAdresse);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.OUPostNr);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.OUBy);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.OULand);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.OUEmail);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(270, 240);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Kunde";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 28);
            this.label1.Name = "label1";
            this.label1.Text = "Telefon:";
            // 
            // OUTelefon
            // 
            this.OUTelefon.Location = new System.Drawing.Point(90, 25);
            this.OUTelefon.Name = "OUTelefon";
            this.OUTelefon.Size = new System.Drawing.Size(165, 20);
            this.OUTelefon.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(10, 58);
            this.label2.Name = "label2";
            this.label2.Text = "Navn:";
            // 
            // OUNavn
            // 
            this.OUNavn.Location = new System.Drawing.Point(90, 55);
            this.OUNavn.Name = "OUNavn";
            this.OUNavn.Size = new System.Drawing.Size(165, 20);
            this.OUNavn.TabIndex = 2;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(10, 88);
            this.label3.Name = "label3";
            this.label3.Text = "Adresse:";
            // 
            // OUAdresse
            // 
            this.OUAdresse.Location = new System.Drawing.Point(90, 85);
            this.OUAdresse.Name = "OUAdresse";
            this.OUAdresse.Size = new System.Drawing.Size(165, 20);
            this.OUAdresse.TabIndex = 3;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(10, 118);
            this.label4.Name = "label4";
            this.label4.Text = "Postnr:";
            // 
            // OUPostNr
            // 
            this.OUPostNr.Location = new System.Drawing.Point(90, 115);
            this.OUPostNr.Name = "OUPostNr";
            this.OUPostNr.Size = new System.Drawing.Size(60, 20);
            this.OUPostNr.TabIndex = 4;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(10, 148);
            this.label5.Name = "label5";
            this.label5.Text = "By:";
            // 
            // OUBy
            // 
            this.OUBy.Location = new System.Drawing.Point(90, 145);
            this.OUBy.Name = "OUBy";
            this.OUBy.Size = new System.Drawing.Size(165, 20);
            this.OUBy.TabIndex = 5;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(10, 178);
            this.label6.Name = "label6";
            this.label6.Text = "Land:";
            // 
            // OULand
            // 
            this.OULand.Location = new System.Drawing.Point(90, 175);
            this.OULand.Name = "OULand";
            this.OULand.Size = new System.Drawing.Size(165, 20);
            this.OULand.TabIndex = 6;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(10, 208);
            this.label7.Name = "label7";
            this.label7.Text = "E-mail:";
            // 
            // OUEmail
            // 
            this.OUEmail.Location = new System.Drawing.Point(90, 205);
            this.OUEmail.Name = "OUEmail";
            this.OUEmail.Size = new System.Drawing.Size(165, 20);
            this.OUEmail.TabIndex = 7;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label8);
            this.groupBox2.Controls.Add(this.OUVogn);
            this.groupBox2.Controls.Add(this.label27);
            this.groupBox2.Controls.Add(this.label9);
            this.groupBox2.Controls.Add(this.OUStartDato);
            this.groupBox2.Controls.Add(this.label10);
            this.groupBox2.Controls.Add(this.OUSlutDato);
            this.groupBox2.Controls.Add(this.label11);
            this.groupBox2.Controls.Add(this.OUAntalDage);
            this.groupBox2.Controls.Add(this.label12);
            this.groupBox2.Controls.Add(this.OUGas);
            this.groupBox2.Controls.Add(this.label13);
            this.groupBox2.Controls.Add(this.OUDiverse);
            this.groupBox2.Controls.Add(this.label14);
            this.groupBox2.Controls.Add(this.OUPris);
            this.groupBox2.Location = new System.Drawing.Point(292, 12);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(290, 240);
            this.groupBox2.TabIndex = 8;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Udlejning";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(10, 28);
            this.label8.Name = "label8";
            this.label8.Text = "Vogn:";
            // 
            // OUVogn
            // 
            this.OUVogn.Location = new System.Drawing.Point(90, 25);
            this.OUVogn.Name = "OUVogn";
            this.OUVogn.ReadOnly = true;
            this.OUVogn.Size = new System.Drawing.Size(50, 20);
            this.OUVogn.TabIndex = 9;
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(146, 28);
            this.label27.Name = "label27";
            this.label27.Text = "";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(10, 58);
            this.label9.Name = "label9";
            this.label9.Text = "Startdato:";
            // 
            // OUStartDato
            // 
            this.OUStartDato.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.OUStartDato.CalendarFont = new System.Drawing.Font("Microsoft Sans Serif", 8F); // Mono tegner ingen dage ved 8,25 pt
            this.OUStartDato.Location = new System.Drawing.Point(90, 55);
            this.OUStartDato.Name = "OUStartDato";
            this.OUStartDato.Size = new System.Drawing.Size(110, 20);
            this.OUStartDato.TabIndex = 10;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(10, 88);
            this.label10.Name = "label10";
            this.label10.Text = "Slutdato:";
            // 
            // OUSlutDato
            // 
            this.OUSlutDato.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.OUSlutDato.CalendarFont = new System.Drawing.Font("Microsoft Sans Serif", 8F); // Mono tegner ingen dage ved 8,25 pt
            this.OUSlutDato.Location = new System.Drawing.Point(90, 85);
            this.OUSlutDato.Name = "OUSlutDato";
            this.OUSlutDato.Size = new System.Drawing.Size(110, 20);
            this.OUSlutDato.TabIndex = 11;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(10, 118);
            this.label11.Name = "label11";
            this.label11.Text = "Antal dage:";
            // 
            // OUAntalDage
            // 
            this.OUAntalDage.AutoSize = true;
            this.OUAntalDage.Location = new System.Drawing.Point(90, 118);
            this.OUAntalDage.Name = "OUAntalDage";
            this.OUAntalDage.Text = "";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(10, 148);
            this.label12.Name = "label12";
            this.label12.Text = "Gas (kg):";
            // 
            // OUGas
            // 
            this.OUGas.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.OUGas.Location = new System.Drawing.Point(90, 145);
            this.OUGas.Name = "OUGas";
            this.OUGas.Size = new System.Drawing.Size(60, 21);
            this.OUGas.TabIndex = 12;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(10, 178);
            this.label13.Name = "label13";
            this.label13.Text = "Diverse:";
            // 
            // OUDiverse
            // 
            this.OUDiverse.Location = new System.Drawing.Point(90, 175);
            this.OUDiverse.Name = "OUDiverse";
            this.OUDiverse.Size = new System.Drawing.Size(185, 20);
            this.OUDiverse.TabIndex = 13;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(10, 208);
            this.label14.Name = "label14";
            this.label14.Text = "Pris (kr.):";
            // 
            // OUPris
            // 
            this.OUPris.Location = new System.Drawing.Point(90, 205);
            this.OUPris.Name = "OUPris";
            this.OUPris.Size = new System.Drawing.Size(110, 20);
            this.OUPris.TabIndex = 14;
            // 
            // OUGem
            // 
            this.OUGem.Location = new System.Drawing.Point(426, 262);
            this.OUGem.Name = "OUGem";
            this.OUGem.Size = new System.Drawing.Size(75, 23);
            this.OUGem.TabIndex = 15;
            this.OUGem.Text = "Gem";
            this.OUGem.UseVisualStyleBackColor = true;
            this.OUGem.Click += new System.EventHandler(this.OUGem_Click);
            // 
            // OULuk
            // 
            this.OULuk.Location = new System.Drawing.Point(507, 262);
            this.OULuk.Name = "OULuk";
            this.OULuk.Size = new System.Drawing.Size(75, 23);
            this.OULuk.TabIndex = 16;
            this.OULuk.Text = "Luk";
            this.OULuk.UseVisualStyleBackColor = true;
            this.OULuk.Click += new System.EventHandler(this.OULuk_Click);
            // 
            // UdlejningsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(594, 297);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.OUGem);
            this.Controls.Add(this.OULuk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "UdlejningsForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Udlejning";
            this.Load += new System.EventHandler(this.UdlejningsForm_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        public System.Windows.Forms.TextBox OUTelefon;
        public System.Windows.Forms.TextBox OUNavn;
        public System.Windows.Forms.TextBox OUAdresse;
        public System.Windows.Forms.TextBox OUPostNr;
        public System.Windows.Forms.TextBox OUBy;
        public System.Windows.Forms.TextBox OULand;
        public System.Windows.Forms.TextBox OUEmail;
        public System.Windows.Forms.TextBox OUVogn;
        public System.Windows.Forms.Label label27;
        public System.Windows.Forms.ComboBox OUGas;
        private System.Windows.Forms.DateTimePicker OUStartDato;
        private System.Windows.Forms.DateTimePicker OUSlutDato;
        private System.Windows.Forms.Label OUAntalDage;
        private System.Windows.Forms.TextBox OUDiverse;
        private System.Windows.Forms.TextBox OUPris;
        private System.Windows.Forms.Button OUGem;
        private System.Windows.Forms.Button OULuk;
        #endregion

        /// <summary>
        /// One DBManager instance supplies the connection string for both the price lookup and the
        /// save.
        /// </summary>
        private DBManager db = DBManager.Instance();

        public UdlejningsForm()
        {
            InitializeComponent();
            // Both dates are set before the handlers are attached, so setting them here does not
            // trigger a price calculation.
            OUStartDato.Value = DateTime.Today;
            OUSlutDato.Value = DateTime.Today.AddDays(7);
            OUStartDato.ValueChanged += new System.EventHandler(this.OUStartDato_ValueChanged_1);
            OUSlutDato.ValueChanged += new System.EventHandler(this.OUStartDato_ValueChanged_1);
            // OUVogn is still empty during construction, so this call only fills the day count and
            // returns before any database access. The price appears once a date changes after
            // OUVogn has been set, or when a caller invokes the public handler again.
            OUStartDato_ValueChanged_1(this, EventArgs.Empty);
        }

        private void UdlejningsForm_Load(object sender, EventArgs e)
        {
            //Logic finder formen i Application.OpenForms, som den står i når Load kører
            new Logic().GasKg();
        }

        #region Pris
        /// <summary>
        /// Udregner lejen: hele uger til ugeprisen og resten til dagsprisen
        /// for vognens slags, efter prislisten for startmåneden.
        /// </summary>
        public void OUStartDato_ValueChanged_1(object sender, EventArgs e)
        {
            // Using .Date ignores the time of day. For example, 1 June to 12 June gives 11, which
            // is shown as "11 (1 uger, 4 dage)".
            int dage = (OUSlutDato.Value.Date - OUStartDato.Value.Date).Days;
            OUAntalDage.Text = dage < 0 ? "Startdatoen overskrider slutdatoen!" : dage + " (" + dage / 7 + " uger, " + dage % 7 + " dage)";
            OUPris.Text = "";
            // Leaving OUPris empty here makes decimal.Parse in OUGem_Click throw FormatException.
            // A reversed period or a missing vehicle therefore ends in the "Nogle felter er ikke
            // udfyldt!" message.
            if (dage < 0 || OUVogn.Text == "")
                return;

            string vogntype = "";
            SqlConnection con = new SqlConnection(db.ConnectionStringAsString());
            SqlCommand cmd = new SqlCommand("spHentVogn", con);
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Parameters.Add("@VognId", SqlDbType.VarChar).Value = OUVogn.Text;
            con.Open();
            SqlDataReader reader = cmd.ExecuteReader();
            // If several rows come back, the last one's type is used. If no row comes back,
            // vogntype stays empty.
            while (reader.Read())
                vogntype = reader["Vogntype"].ToString();
            con.Close();

            // Any type other than "Teltvogn", including an empty one, is priced from the
            // Campingvogn columns.
            string kolonne = vogntype == "Teltvogn" ? "Teltvogn" : "Campingvogn";
            // The row is chosen by the start month alone, even when the period runs into the next
            // month. If more than one row matches, the last match sets OUPris.
            foreach (DataTable dt in db.VisUdlejningsPriser().Tables)
                foreach (DataRow dr in dt.Rows)
                    if (Convert.ToInt32(dr["MånedId"]) == OUStartDato.Value.Month)
                    {
                        // Whole weeks are charged at the weekly rate and leftover days at the
                        // daily rate. For example, 11 days with Uge 2000 and Dag 350 gives 1*2000
                        // + 4*350 = 3400.
                        decimal pris = dage / 7 * Convert.ToDecimal(dr[kolonne + "Uge"]) + dage % 7 * Convert.ToDecimal(dr[kolonne + "Dag"]);
                        OUPris.Text = Math.Round(pris, 2).ToString();
                    }
        }
        #endregion

        #region Gem
        //Gemmer kunden (ny eller opdateret) og udlejningen af vognen
        private void OUGem_Click(object sender, EventArgs e)
        {
            try
            {
                // The price is parsed before anything is written, so an empty or non-numeric price
                // stops the save before the customer is stored. Parsing follows the current
                // culture's number format.
                decimal pris = decimal.Parse(OUPris.Text);

                //Kundens fax, cvr og kontaktperson er ikke på formen: null beholder dem hvis kunden findes
                if (!new Logic().GemKunde(OUTelefon.Text, OUNavn.Text, OUAdresse.Text, OUPostNr.Text, OUBy.Text, OULand.Text, OUEmail.Text, null, null, null))
                    return;

                // This point is reached only after GemKunde returns true, so the customer row is
                // written before the rental that uses the same phone number.
                SqlConnection con = new SqlConnection(db.ConnectionStringAsString());
                SqlCommand cmd = new SqlCommand("spOpretUdlejning", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add("@VognId", SqlDbType.VarChar).Value = OUVogn.Text;
                cmd.Parameters.Add("@TelefonNr", SqlDbType.VarChar).Value = OUTelefon.Text;
                cmd.Parameters.Add("@GasKg", SqlDbType.VarChar).Value = OUGas.Text;
                cmd.Parameters.Add("@LejeperiodeStart", SqlDbType.DateTime).Value = OUStartDato.Value.Date;
                cmd.Parameters.Add("@LejeperiodeSlut", SqlDbType.DateTime).Value = OUSlutDato.Value.Date;
                cmd.Parameters.Add("@Diverse", SqlDbType.VarChar).Value = OUDiverse.Text;
                // The month is sent as text and comes from the same start month that chose the
                // price row.
                cmd.Parameters.Add("@MånedId", SqlDbType.VarChar).Value = OUStartDato.Value.Month.ToString();
                // Whatever OUPris holds is stored, whether it is the calculated value or one the
                // user typed over it.
                cmd.Parameters.Add("@SpecialPris", SqlDbType.Money).Value = pris;
                cmd.Parameters.Add("@Dato", SqlDbType.SmallDateTime).Value = DateTime.Now;
                // Rentals made from this form always store 0 for Fortelt.
                cmd.Parameters.Add("@Fortelt", SqlDbType.TinyInt).Value = 0;
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();

                MessageBox.Show("Reservation udført...");
                this.Close();
            }
            catch (FormatException)
            {
                MessageBox.Show("Nogle felter er ikke udfyldt!");
            }
            catch (SqlException sqlEx)
            {
                // The database message is shown and the form stays open with its fields intact, so
                // the user can correct them and save again.
                MessageBox.Show(sqlEx.Message);
            }
        }
        #endregion

        private void OULuk_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
