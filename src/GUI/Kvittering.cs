/*
 * Fetches one rental through the stored procedure spKvittering, turns it into fixed-width text,
 * shows that text in a read-only Courier textbox and prints the same text through PrintDialog and
 * PrintDocument. The form's Load event and the Hent button both call HentKvittering.
 * HentKvittering stores the fetched row in the udlejning field, and KvitteringsTekst reads that
 * field, both for the screen and for each printed page. The Print button is enabled only while a
 * row is held, so what is printed is always the receipt currently on screen.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using HovedOpgave.DB;

namespace PrintProjectHopg
{
    /// <summary>
    /// Kvittering for en udlejning (den nyeste, eller det indtastede udlejningsnr),
    /// vist på skærmen og udskrevet med PrintDocument gennem PrintDialog.
    /// </summary>
    public class Kvittering : System.Windows.Forms.Form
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
            this.label1 = new System.Windows.Forms.Label();
            this.kvitUdlejningsnr = new System.Windows.Forms.TextBox();
            this.kvitHent = new System.Windows.Forms.Button();
            this.kvitTekst = new System.Windows.Forms.TextBox();
            this.kvitPrint = new System.Windows.Forms.Button();
            this.kvitLuk = new System.Windows.Forms.Button();
            this.printDocument = new System.Drawing.Printing.PrintDocument();
            this.printDialog = new System.Windows.Forms.PrintDialog();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Text = "Udlejningsnr:";
            // 
            // kvitUdlejningsnr
            // 
            this.kvitUdlejningsnr.Location = new System.Drawing.Point(95, 12);
            this.kvitUdlejningsnr.Name = "kvitUdlejningsnr";
            this.kvitUdlejningsnr.Size = new System.Drawing.Size(80, 20);
            this.kvitUdlejningsnr.TabIndex = 0;
            // 
            // kvitHent
            // 
            this.kvitHent.Location = new System.Drawing.Point(181, 10);
            this.kvitHent.Name = "kvitHent";
            this.kvitHent.Size = new System.Drawing.Size(75, 23);
            this.kvitHent.TabIndex = 1;
            this.kvitHent.Text = "Hent";
            this.kvitHent.UseVisualStyleBackColor = true;
            this.kvitHent.Click += new System.EventHandler(this.kvitHent_Click);
            // 
            // kvitTekst
            // 
            this.kvitTekst.BackColor = System.Drawing.Color.White;
            this.kvitTekst.Font = new System.Drawing.Font("Courier New", 9F);
            this.kvitTekst.Location = new System.Drawing.Point(12, 42);
            this.kvitTekst.Multiline = true;
            this.kvitTekst.Name = "kvitTekst";
            this.kvitTekst.ReadOnly = true;
            this.kvitTekst.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.kvitTekst.Size = new System.Drawing.Size(400, 300);
            this.kvitTekst.TabIndex = 2;
            // 
            // kvitPrint
            // 
            this.kvitPrint.Location = new System.Drawing.Point(256, 352);
            this.kvitPrint.Name = "kvitPrint";
            this.kvitPrint.Size = new System.Drawing.Size(75, 23);
            this.kvitPrint.TabIndex = 3;
            this.kvitPrint.Text = "Print";
            this.kvitPrint.UseVisualStyleBackColor = true;
            this.kvitPrint.Click += new System.EventHandler(this.kvitPrint_Click);
            // 
            // kvitLuk
            // 
            this.kvitLuk.Location = new System.Drawing.Point(337, 352);
            this.kvitLuk.Name = "kvitLuk";
            this.kvitLuk.Size = new System.Drawing.Size(75, 23);
            this.kvitLuk.TabIndex = 4;
            this.kvitLuk.Text = "Luk";
            this.kvitLuk.UseVisualStyleBackColor = true;
            this.kvitLuk.Click += new System.EventHandler(this.kvitLuk_Click);
            // 
            // printDocument
            // 
            this.printDocument.DocumentName = "Kvittering";
            this.printDocument.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument_PrintPage);
            // 
            // printDialog
            // 
            this.printDialog.Document = this.printDocument;
            this.printDialog.UseEXDialog = true;
            // 
            // Kvittering
            // 
            this.AcceptButton = this.kvitHent;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(424, 387);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.kvitUdlejningsnr);
            this.Controls.Add(this.kvitHent);
            this.Controls.Add(this.kvitTekst);
            this.Controls.Add(this.kvitPrint);
            this.Controls.Add(this.kvitLuk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "Kvittering";
            this.Text = "Kvittering";
            this.Load += new System.EventHandler(this.Kvittering_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox kvitUdlejningsnr;
        private System.Windows.Forms.Button kvitHent;
        private System.Windows.Forms.TextBox kvitTekst;
        private System.Windows.Forms.Button kvitPrint;
        private System.Windows.Forms.Button kvitLuk;
        private System.Drawing.Printing.PrintDocument printDocument;
        private System.Windows.Forms.PrintDialog printDialog;
        #endregion

        /// <summary>
        /// The last fetched rental row, or null when the lookup found none; every text build and
        /// printed page reads this row.
        /// </summary>
        private DataRow udlejning;

        public Kvittering()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The number box is still empty on first show, so the receipt opened is the newest rental.
        /// </summary>
        private void Kvittering_Load(object sender, EventArgs e)
        {
            HentKvittering();
        }

        private void kvitHent_Click(object sender, EventArgs e)
        {
            HentKvittering();
        }

        #region HentKvittering
        //Henter udlejningen med det indtastede nr, eller den nyeste når feltet er tomt
        private void HentKvittering()
        {
            try
            {
                SqlConnection con = new SqlConnection(DBManager.Instance().ConnectionStringAsString());
                SqlCommand cmd = new SqlCommand("spKvittering", con);
                cmd.CommandType = CommandType.StoredProcedure;
                // Empty text sends DBNull instead of a number. Text such as "12a" or a single
                // space makes int.Parse throw a FormatException before udlejning is touched, so
                // the previous receipt stays on screen.
                cmd.Parameters.Add("@Udlejningid", SqlDbType.Int).Value = kvitUdlejningsnr.Text == "" ? (object)DBNull.Value : int.Parse(kvitUdlejningsnr.Text);
                DataTable dt = new DataTable();
                // Fill opens and closes the connection by itself when it finds it closed.
                new SqlDataAdapter(cmd).Fill(dt);

                // Only the first returned row is used. No rows gives null, which KvitteringsTekst
                // turns into a "not found" line and which also disables Print.
                udlejning = dt.Rows.Count > 0 ? dt.Rows[0] : null;
                kvitTekst.Text = KvitteringsTekst();
                kvitPrint.Enabled = udlejning != null;
                // Writing the id back shows which rental an empty box resolved to, so pressing
                // Hent again fetches that same rental.
                if (udlejning != null)
                    kvitUdlejningsnr.Text = udlejning["Udlejningid"].ToString();
            }
            catch (FormatException)
            {
                MessageBox.Show("Udlejningsnr skal være et tal!");
            }
        }
        #endregion

        #region KvitteringsTekst
        //Kvitteringens tekst, den samme på skærmen og på papiret
        private string KvitteringsTekst()
        {
            // A null row still yields text, so both the screen and PrintPage always have something
            // to show.
            if (udlejning == null)
                return "Udlejningen findes ikke.";

            DataRow r = udlejning;
            DateTime start = Convert.ToDateTime(r["LejeperiodeStart"]);
            DateTime slut = Convert.ToDateTime(r["LejeperiodeSlut"]);
            // Days counts whole dates with the time parts dropped: a start of 1 May 10:00 and an
            // end of 4 May 08:00 give 3 dage. Fortelt shows Ja only for the value 1, and the price
            // is rounded to 2 decimals.
            return "KVITTERING\r\n\r\n"
                + "Udlejningsnr: " + r["Udlejningid"] + "\r\n"
                + "Dato:         " + Convert.ToDateTime(r["Dato"]).ToShortDateString() + "\r\n\r\n"
                + "Kunde:        " + r["Navn"] + "\r\n"
                + "              " + r["Adresse"] + "\r\n"
                + "              " + r["PostNr"] + " " + r["ByNavn"] + "\r\n"
                + "Telefon:      " + r["TelefonNr"] + "\r\n\r\n"
                + "Vogn:         " + r["Vognnr"] + " " + r["Type"] + "\r\n"
                + "Periode:      " + start.ToShortDateString() + " - " + slut.ToShortDateString() + " (" + (slut.Date - start.Date).Days + " dage)\r\n"
                + "Gas:          " + r["GasKg"] + " kg\r\n"
                + "Fortelt:      " + (Convert.ToInt32(r["Fortelt"]) == 1 ? "Ja" : "Nej") + "\r\n"
                + "Diverse:      " + r["Diverse"] + "\r\n\r\n"
                + "Pris:         " + Math.Round(Convert.ToDecimal(r["SpecialPris"]), 2) + " kr.\r\n";
        }
        #endregion

        #region Print
        private void kvitPrint_Click(object sender, EventArgs e)
        {
            // Printing starts only after the user confirms with OK. The dialog is bound to
            // printDocument, so the printer chosen in it is used.
            if (printDialog.ShowDialog() == DialogResult.OK)
                printDocument.Print();
        }

        private void printDocument_PrintPage(object sender, PrintPageEventArgs e)
        {
            // The whole text is drawn in one call at the top-left corner of the margins. Setting
            // HasMorePages to false ends the job after this single page.
            e.Graphics.DrawString(KvitteringsTekst(), new Font("Courier New", 11), Brushes.Black, e.MarginBounds.Left, e.MarginBounds.Top);
            e.HasMorePages = false;
        }
        #endregion

        private void kvitLuk_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
