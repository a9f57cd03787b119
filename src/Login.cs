/*
 * Checks a user name and password against the database and opens the main form on success.
 * button1_Click, which Enter in the password box also triggers, loads the stored password through
 * spHentBruger, decrypts it with LoginCryptor and compares it with the typed text. Each outcome
 * disables the inputs, shows the progress bar and starts a one-shot timer whose tick either opens
 * Form1 or re-enables the inputs. Afslut follows the same pattern before ending the thread. The
 * failed-attempt count lives as long as the form.
 */
using System;
using System.Text;
using System.Data;
using System.Drawing;
using System.Data.SqlClient;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using HovedOpgave.GUI;
using HovedOpgave.DB;


namespace HovedOpgave
{
	public class Login : System.Windows.Forms.Form
	{
        #region Klare komponenter
        //Required By Designer
        private System.ComponentModel.IContainer components = null;
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		//NOTE: The following procedure is required by the Windows Form Designer
		//It can be modified using the Windows Form Designer.  
		//Do not modify it using the code editor.
		private void InitializeComponent()
		{
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.button2 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.Pass = new System.Windows.Forms.TextBox();
            this.Bruger = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.animatedProgressBar1 = new HovedOpgave.AnimatedProgressBar();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.button2);
            this.groupBox1.Controls.Add(this.button1);
            this.groupBox1.Controls.Add(this.Pass);
            this.groupBox1.Controls.Add(this.Bruger);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(12, 58);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(260, 137);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Login";
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(198, 95);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(56, 23);
            this.button2.TabIndex = 5;
            this.button2.Text = "Afslut";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(138, 95);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(54, 23);
            this.button1.TabIndex = 4;
            this.button1.Text = "Login";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // Pass
            // 
            this.Pass.Location = new System.Drawing.Point(89, 58);
            this.Pass.Name = "Pass";
            this.Pass.PasswordChar = '*';
            this.Pass.Size = new System.Drawing.Size(165, 20);
            this.Pass.TabIndex = 3;
            this.Pass.KeyPress += new KeyPressEventHandler(this.Pass_KeyPress);
            // 
            // Bruger
            // 
            this.Bruger.Location = new System.Drawing.Point(89, 21);
            this.Bruger.Name = "Bruger";
            this.Bruger.Size = new System.Drawing.Size(165, 20);
            this.Bruger.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(7, 61);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(76, 13);
            this.label2.TabIndex = 1;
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
            this.label3.Location = new System.Drawing.Point(107, 24);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(0, 13);
            this.label3.TabIndex = 1;
            // 
            // animatedProgressBar1
            // 
            this.animatedProgressBar1.BlockWidth = 12;
            this.animatedProgressBar1.BouncingSpeed = 1;
            this.animatedProgressBar1.Location = new System.Drawing.Point(12, 218);
            this.animatedProgressBar1.Name = "animatedProgressBar1";
            this.animatedProgressBar1.ProgressBarColor = System.Drawing.Color.DarkBlue;
            this.animatedProgressBar1.Size = new System.Drawing.Size(260, 19);
            this.animatedProgressBar1.Style = HovedOpgave.AnimatedProgressBar.BarStyle.BlockBounce;
            this.animatedProgressBar1.TabIndex = 2;
            // 
            // Login
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.ClientSize = new System.Drawing.Size(284, 249);
            this.Controls.Add(this.animatedProgressBar1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "Login";
            this.Text = "Login";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
 
		}

		#endregion

		#region Komponenter

		public Login() // Login
		{
			InitializeComponent();
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.HelpButton = true;
            // The bar and status label stay hidden until a login or exit starts.
            animatedProgressBar1.Hide();
            label3.Visible = false;

		}

        #region Afslut
		void button2_Click(object sender, EventArgs e)
		{
            label3.Visible = true;
            label3.Text = "Afslutter...";
            button1.Enabled = false;
            Bruger.Enabled = false;
            Pass.Enabled = false;
            animatedProgressBar1.Show();
            animatedProgressBar1.Start();
            // A new timer replaces the shared field. Its one tick, one second later, ends the UI
            // thread.
            timer = new System.Windows.Forms.Timer();
            timer.Interval = 1000;
            timer.Tick += new EventHandler(timer_Tick1);
            timer.Start();
        }
        void timer_Tick1(object sender, EventArgs e)
        {
            timer.Stop();
            label3.Text = "";
            label3.Visible = false;
            button1.Enabled = true;
            animatedProgressBar1.Stop();
            Application.ExitThread();
        }
        #endregion
        #region Login
        void button1_Click(object sender, EventArgs e)
        {

            DBManager dbconn = DBManager.Instance();
            LoginCryptor cryptor = new LoginCryptor();
            SqlConnection con = new SqlConnection(dbconn.ConnectionStringAsString());
            SqlCommand cmd = new SqlCommand("spHentBruger", con);
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Parameters.Add("@Brugernavn", SqlDbType.NVarChar).Value = Bruger.Text;

            // Reset before each attempt, so an unknown user leaves psw null. The non-null
            // Pass.Text never equals null, so that attempt counts as a failure.
            psw = null;
            try
            {
                con.Open();
                SqlDataReader dr = cmd.ExecuteReader();
                // If the procedure returns several rows, the password from the last row wins.
                while (dr.Read())
                {
                    // The column holds bytes. They are read as UTF-16 text, which LoginCryptor
                    // then base64-decodes and decrypts. Decryption errors are not caught here.
                    Byte[] bytePassword = (Byte[])dr["Password"];
                    String passEncryptedPswString = Encoding.Unicode.GetString(bytePassword);
                    psw = cryptor.Decrypt(passEncryptedPswString, true);
                }
            }
            catch (SqlException ex)
            {
                // On a database error the attempt is abandoned and forsøg is not incremented.
                MessageBox.Show(ex.Message);
                return;
            }
            finally
            {
                con.Close();
            }

            //Hvis password stemmer overske med det i databasen
            if (Pass.Text == psw)
            {
                
                    Bruger.Enabled = false;
                    Pass.Enabled = false;
                    button1.Enabled = false;
                    label3.Visible = true;
                    label3.Text = "Logger ind...";
                    animatedProgressBar1.Show();
                    animatedProgressBar1.Start();
                    // An 800 ms one-shot timer whose tick, timer_Tick2, closes this form and shows
                    // Form1.
                    timer = new System.Windows.Forms.Timer();
                    timer.Interval = 800;
                    timer.Tick += new EventHandler(timer_Tick2);
                    timer.Start();

            }
            else
            {
                // The count is never reset. Only a failed comparison increments it; a caught
                // SqlException does not.
                forsøg++;

                    button1.Enabled = false;
                    Bruger.Enabled = false;
                    Pass.Enabled = false;
                    label3.Text = "Logger ind...";
                    label3.Visible = true;
                    animatedProgressBar1.Show();
                    animatedProgressBar1.Start();
                    // A 1200 ms delay before timer_Tick4 re-enables the inputs and shows the error
                    // text.
                    timer = new System.Windows.Forms.Timer();
                    timer.Interval = 1200;
                    timer.Tick += new EventHandler(timer_Tick4);
                    timer.Start();

            }

           
                // The check runs right after the sixth failure, before its timer fires. Random.xml
                // is deleted, so on the next start LoginFormVælger finds no file and shows
                // LoginForm instead of this form.
                if (forsøg == 6)
                {
                    Bruger.Enabled = false;
                    Pass.Enabled = false;
                    button1.Enabled = false;
                    File.Delete(AppDomain.CurrentDomain.BaseDirectory + "Random.xml");
                    Application.ExitThread();
                }
           
            
            
        }
        void timer_Tick4(object sender, EventArgs e)
        {
            timer.Stop();
            animatedProgressBar1.Hide();
            button1.Enabled = true;
            Bruger.Enabled = true;
            Pass.Enabled = true;
            label3.Text = "Fejl, prøv igen...";
            label3.Visible = true;
        }

        /// <summary>
        /// Both branches close this form and show Form1; the else branch first creates it. The
        /// timer is stopped after Close, and Close does not prevent the rest of the handler from
        /// running.
        /// </summary>
        void timer_Tick2(object sender, EventArgs e)
        {
            if (form1 != null)
            {
                this.Close();
                form1.Show();
                timer.Stop();
                label3.Text = "";
                label3.Visible = false;
                animatedProgressBar1.Stop();
            }
            else
            {
                this.Close();
                form1 = new Form1();
                form1.Show();
                timer.Stop();
                label3.Text = "";
                label3.Visible = false;
                animatedProgressBar1.Stop();
            }
        }
        #endregion

        //tryk på enter
        void Pass_KeyPress(object sender, KeyPressEventArgs e)
        {
            
            // Enter in the password box starts the same login path as the Login button.
            if (e.KeyChar == (char)Keys.Enter)
            button1_Click(sender, e);
        }

		private GroupBox groupBox1;
		private Button button2;
		private Button button1;
		private TextBox Pass;
		private TextBox Bruger;
		private Label label2;
		private Label label1;
        private Label label3;
        private AnimatedProgressBar animatedProgressBar1;
        /// <summary>
        /// Shared by every handler. Each click replaces it, so a Tick handler stops whichever timer
        /// was started last.
        /// </summary>
        private System.Windows.Forms.Timer timer;
        int forsøg = 0;
        string psw;
        System.Windows.Forms.Form form1;

        #endregion
    }

}
