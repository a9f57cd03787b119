/*
 * A re-login form with only a username and a password, checked through LoginForm.TjekBruger. On
 * success it finds the open Form1 by name, closes itself, shows Form1 again in a normal window
 * state, makes its tray icon visible and restarts its login timer.
 */
using System;
using System.Windows.Forms;

namespace HovedOpgave.GUI
{
    /// <summary>
    /// Login igen efter Log Ud eller timeout: viser den skjulte Form1 igen og starter dens timer.
    /// </summary>
    public class LoginForm3 : System.Windows.Forms.Form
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
            this.Pass = new System.Windows.Forms.TextBox();
            this.Bruger = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.button2);
            this.groupBox1.Controls.Add(this.button1);
            this.groupBox1.Controls.Add(this.Pass);
            this.groupBox1.Controls.Add(this.Bruger);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(260, 137);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Log ind igen";
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(198, 95);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(56, 23);
            this.button2.TabIndex = 4;
            this.button2.Text = "Afslut";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(138, 95);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(54, 23);
            this.button1.TabIndex = 3;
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
            this.Pass.TabIndex = 2;
            // 
            // Bruger
            // 
            this.Bruger.Location = new System.Drawing.Point(89, 21);
            this.Bruger.Name = "Bruger";
            this.Bruger.Size = new System.Drawing.Size(165, 20);
            this.Bruger.TabIndex = 1;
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
            this.label3.Location = new System.Drawing.Point(6, 100);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(0, 13);
            this.label3.TabIndex = 1;
            // 
            // LoginForm3
            // 
            this.AcceptButton = this.button1;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.ClientSize = new System.Drawing.Size(284, 180);
            this.ControlBox = false;
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "LoginForm3";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Logget ud";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        #region Komponenter
        public LoginForm3()
        {
            InitializeComponent();
        }

        #region Login
        void button1_Click(object sender, EventArgs e)
        {
            // A failure clears only the password. This form has no image code to renew.
            if (!LoginForm.TjekBruger(Bruger.Text, Pass.Text))
            {
                label3.Text = "Fejl, prøv igen...";
                Pass.Text = "";
                return;
            }

            //Den skjulte Form1 vises igen med ikon og timer
            Form1 form1 = (Form1)Application.OpenForms["Form1"];
            // Form1 must still be open, only hidden, under the name "Form1"; otherwise the lookup
            // above gives null.
            this.Close();
            form1.Show();
            // This restores the window in case Form1 was left minimized.
            form1.WindowState = FormWindowState.Normal;
            form1.notifyIcon1.Visible = true;
            // The timer restarts only after a successful login.
            form1.StartLoginTimer();
        }
        #endregion

        #region Afslut
        void button2_Click(object sender, EventArgs e)
        {
            Application.ExitThread();
        }
        #endregion

        private GroupBox groupBox1;
        private Button button2;
        private Button button1;
        private TextBox Pass;
        private TextBox Bruger;
        private Label label2;
        private Label label1;
        private Label label3;
        #endregion
    }
}
