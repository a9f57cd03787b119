/*
 * A login form that asks for a username, a password and the code shown in an image made by
 * LoginImage. After every failed try, NyKode shows a new image. The static TjekBruger looks up the
 * user through spHentBruger, decrypts the stored password and compares it with the one typed;
 * LoginForm3 uses the same check. On success the form writes Random.xml with the value true,
 * encrypts that file through Cryptography, closes and opens Form1.
 */
using System;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Xml;
using HovedOpgave.DB;

namespace HovedOpgave.GUI
{
    /// <summary>
    /// Login ved første start og efter Login's spærring (ingen Random.xml), eller når Random.xml siger "false".
    /// Brugernavn, adgangskode og koden i billedet (LoginImage). Skriver Random.xml, så næste start bruger Login.
    /// </summary>
    public class LoginForm : System.Windows.Forms.Form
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
            this.button2 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.Kode = new System.Windows.Forms.TextBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.Pass = new System.Windows.Forms.TextBox();
            this.Bruger = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.button2);
            this.groupBox1.Controls.Add(this.button1);
            this.groupBox1.Controls.Add(this.Kode);
            this.groupBox1.Controls.Add(this.pictureBox1);
            this.groupBox1.Controls.Add(this.Pass);
            this.groupBox1.Controls.Add(this.Bruger);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(260, 210);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Login";
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(198, 172);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(56, 23);
            this.button2.TabIndex = 5;
            this.button2.Text = "Afslut";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(138, 172);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(54, 23);
            this.button1.TabIndex = 4;
            this.button1.Text = "Login";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // Kode
            // 
            this.Kode.Location = new System.Drawing.Point(89, 134);
            this.Kode.Name = "Kode";
            this.Kode.Size = new System.Drawing.Size(165, 20);
            this.Kode.TabIndex = 3;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox1.Location = new System.Drawing.Point(89, 94);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(102, 32);
            this.pictureBox1.TabIndex = 6;
            this.pictureBox1.TabStop = false;
            // 
            // Pass
            // 
            this.Pass.Location = new System.Drawing.Point(89, 58);
            this.Pass.Name = "Pass";
            this.Pass.PasswordChar = '*';
            this.Pass.Size = new System.Drawing.Size(165, 20);
            this.Pass.TabIndex = 2;
            // 
            // Bruger
            // 
            this.Bruger.Location = new System.Drawing.Point(89, 21);
            this.Bruger.Name = "Bruger";
            this.Bruger.Size = new System.Drawing.Size(165, 20);
            this.Bruger.TabIndex = 1;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(7, 137);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(35, 13);
            this.label4.TabIndex = 0;
            this.label4.Text = "Kode:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(7, 61);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(76, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "Adgangskode:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Brugernavn:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 177);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(0, 13);
            this.label3.TabIndex = 1;
            // 
            // LoginForm
            // 
            this.AcceptButton = this.button1;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.ClientSize = new System.Drawing.Size(284, 252);
            this.ControlBox = false;
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "LoginForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Login";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        #region Komponenter
        public LoginForm()
        {
            InitializeComponent();
            // The field initializer creates loginImage before this body runs, so the first code
            // image can be made here.
            NyKode();
        }

        //Nyt billede med en ny kode
        void NyKode()
        {
            // The new image replaces the old one. Kode is cleared so that input typed for the
            // earlier code is not carried over.
            pictureBox1.Image = loginImage.CreateImage();
            Kode.Text = "";
        }

        #region TjekBruger
        //Tjek af brugernavn og password mod databasen som Login gør (bruges af LoginForm og LoginForm3)
        public static bool TjekBruger(string bruger, string pass)
        {
            DBManager dbconn = DBManager.Instance();
            LoginCryptor cryptor = new LoginCryptor();
            SqlConnection con = new SqlConnection(dbconn.ConnectionStringAsString());
            SqlCommand cmd = new SqlCommand("spHentBruger", con);
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Parameters.Add("@Brugernavn", SqlDbType.NVarChar).Value = bruger;

            // psw stays null when no row comes back, and a TextBox text is never null, so an
            // unknown user fails the comparison. If several rows come back, the last one wins.
            string psw = null;
            try
            {
                con.Open();
                SqlDataReader dr = cmd.ExecuteReader();
                while (dr.Read())
                {
                    // The stored password is read as bytes, turned into a UTF-16 string and then
                    // decrypted by LoginCryptor.
                    Byte[] bytePassword = (Byte[])dr["Password"];
                    psw = cryptor.Decrypt(Encoding.Unicode.GetString(bytePassword), true);
                }
            }
            catch (SqlException ex)
            {
                // A SQL error is shown to the user and counts as a failed login. The finally block
                // closes the connection on this path as well.
                MessageBox.Show(ex.Message);
                return false;
            }
            finally
            {
                con.Close();
            }
            // The comparison is exact and case-sensitive.
            return pass == psw;
        }
        #endregion

        #region Login
        void button1_Click(object sender, EventArgs e)
        {
            // The typed code is upper-cased before it is compared. Because the check
            // short-circuits, a wrong code fails before the database is ever queried.
            if (Kode.Text.ToUpper() != loginImage.ReturnRND() || !TjekBruger(Bruger.Text, Pass.Text))
            {
                label3.Text = "Fejl, prøv igen...";
                Pass.Text = "";
                NyKode();
                return;
            }

            //Næste start går til Login
            string path = AppDomain.CurrentDomain.BaseDirectory.ToString() + "Random.xml";
            XmlDocument doc = new XmlDocument();
            // Any existing Random.xml is overwritten with the value true.
            doc.LoadXml("<Random><Login_value><value>true</value></Login_value></Random>");
            doc.Save(path);
            // The saved file is then encrypted through Cryptography.
            new Cryptography().Encrypt(path, true);

            this.Close();
            new Form1().Show();
        }
        #endregion

        #region Afslut
        void button2_Click(object sender, EventArgs e)
        {
            // ExitThread ends the message loop of the whole UI thread, not just this form.
            Application.ExitThread();
        }
        #endregion

        private GroupBox groupBox1;
        private Button button2;
        private Button button1;
        private TextBox Kode;
        private PictureBox pictureBox1;
        private TextBox Pass;
        private TextBox Bruger;
        private Label label4;
        private Label label2;
        private Label label1;
        private Label label3;
        private LoginImage loginImage = new LoginImage();
        #endregion
    }
}
