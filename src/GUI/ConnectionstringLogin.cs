/*
 * Shows the database connection string and lets the user replace it. The constructor fills the
 * text box through ConfigReaderWriter. Gem writes the text back under the ConnectionString key and
 * closes. Annuller or Escape closes without saving.
 */
using System;
using System.Windows.Forms;

namespace HovedOpgave.GUI
{
    /// <summary>
    /// Viser connectionstringen i App.config og gemmer en ny (DBManager læser den ved hver forbindelse).
    /// </summary>
    public class ConnectionstringLogin : System.Windows.Forms.Form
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
            this.ConnStr = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.button2);
            this.groupBox1.Controls.Add(this.button1);
            this.groupBox1.Controls.Add(this.ConnStr);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(560, 105);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Connectionstring";
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(479, 68);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 23);
            this.button2.TabIndex = 3;
            this.button2.Text = "Annuller";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(398, 68);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 2;
            this.button1.Text = "Gem";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // ConnStr
            // 
            this.ConnStr.Location = new System.Drawing.Point(9, 40);
            this.ConnStr.Name = "ConnStr";
            this.ConnStr.Size = new System.Drawing.Size(545, 20);
            this.ConnStr.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(150, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Forbindelse til databasen:";
            // 
            // ConnectionstringLogin
            // 
            this.AcceptButton = this.button1;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.CancelButton = this.button2;
            this.ClientSize = new System.Drawing.Size(584, 129);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ConnectionstringLogin";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Connectionstring";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        #region Komponenter
        public ConnectionstringLogin()
        {
            InitializeComponent();
            // Must come after InitializeComponent, which creates ConnStr.
            ConnStr.Text = new ConfigReaderWriter().ReturnConfigValue();
        }

        #region Gem
        void button1_Click(object sender, EventArgs e)
        {
            // The text is stored as typed, with no test connection.
            new ConfigReaderWriter().UpdateKey("ConnectionString", ConnStr.Text);
            this.Close();
        }
        #endregion

        void button2_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private GroupBox groupBox1;
        private Button button2;
        private Button button1;
        private TextBox ConnStr;
        private Label label1;
        #endregion
    }
}
