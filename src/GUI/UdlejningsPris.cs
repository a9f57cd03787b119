/*
 * Saves the four rental prices of the month shown in the read-only udlPrisMånedBox through
 * spUpdateUdlejningsPris. The text boxes are public, so code outside the class fills them before
 * the form is shown. After a successful save it calls Logic().BuildUdlejningPrisView() and closes.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using HovedOpgave.DB;

namespace HovedOpgave.GUI
{
    /// <summary>
    /// UdlejningsPris formen ændrer en måneds priser (Ændre Priser).
    /// </summary>
    public class UdlejningsPris : System.Windows.Forms.Form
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
            this.udlPrisMånedBox = new System.Windows.Forms.TextBox();
            this.udlPrisCVprUgeBox = new System.Windows.Forms.TextBox();
            this.udlPrisCVprDagBox = new System.Windows.Forms.TextBox();
            this.udlPrisTeltPrUgeBox = new System.Windows.Forms.TextBox();
            this.udlPrisTeltPrDagBox = new System.Windows.Forms.TextBox();
            this.GemButton = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.udlPrisMånedBox);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.udlPrisCVprUgeBox);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.udlPrisCVprDagBox);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.udlPrisTeltPrUgeBox);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.udlPrisTeltPrDagBox);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(290, 158);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Udlejningspriser";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(42, 13);
            this.label1.Text = "Måned:";
            // 
            // udlPrisMånedBox
            // 
            this.udlPrisMånedBox.Location = new System.Drawing.Point(125, 19);
            this.udlPrisMånedBox.Name = "udlPrisMånedBox";
            this.udlPrisMånedBox.ReadOnly = true;
            this.udlPrisMånedBox.Size = new System.Drawing.Size(150, 20);
            this.udlPrisMånedBox.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 48);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(109, 13);
            this.label2.Text = "Campingvogn pr. uge:";
            // 
            // udlPrisCVprUgeBox
            // 
            this.udlPrisCVprUgeBox.Location = new System.Drawing.Point(125, 45);
            this.udlPrisCVprUgeBox.Name = "udlPrisCVprUgeBox";
            this.udlPrisCVprUgeBox.Size = new System.Drawing.Size(150, 20);
            this.udlPrisCVprUgeBox.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 74);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(107, 13);
            this.label3.Text = "Campingvogn pr. dag:";
            // 
            // udlPrisCVprDagBox
            // 
            this.udlPrisCVprDagBox.Location = new System.Drawing.Point(125, 71);
            this.udlPrisCVprDagBox.Name = "udlPrisCVprDagBox";
            this.udlPrisCVprDagBox.Size = new System.Drawing.Size(150, 20);
            this.udlPrisCVprDagBox.TabIndex = 2;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 100);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(88, 13);
            this.label4.Text = "Teltvogn pr. uge:";
            // 
            // udlPrisTeltPrUgeBox
            // 
            this.udlPrisTeltPrUgeBox.Location = new System.Drawing.Point(125, 97);
            this.udlPrisTeltPrUgeBox.Name = "udlPrisTeltPrUgeBox";
            this.udlPrisTeltPrUgeBox.Size = new System.Drawing.Size(150, 20);
            this.udlPrisTeltPrUgeBox.TabIndex = 3;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(6, 126);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(86, 13);
            this.label5.Text = "Teltvogn pr. dag:";
            // 
            // udlPrisTeltPrDagBox
            // 
            this.udlPrisTeltPrDagBox.Location = new System.Drawing.Point(125, 123);
            this.udlPrisTeltPrDagBox.Name = "udlPrisTeltPrDagBox";
            this.udlPrisTeltPrDagBox.Size = new System.Drawing.Size(150, 20);
            this.udlPrisTeltPrDagBox.TabIndex = 4;
            // 
            // GemButton
            // 
            this.GemButton.Location = new System.Drawing.Point(227, 176);
            this.GemButton.Name = "GemButton";
            this.GemButton.Size = new System.Drawing.Size(75, 23);
            this.GemButton.TabIndex = 1;
            this.GemButton.Text = "Gem";
            this.GemButton.UseVisualStyleBackColor = true;
            this.GemButton.Click += new System.EventHandler(this.GemButton_Click);
            // 
            // UdlejningsPris
            // 
            this.AcceptButton = this.GemButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.GhostWhite;
            this.ClientSize = new System.Drawing.Size(314, 211);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.GemButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "UdlejningsPris";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Udlejningspriser";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion

        #region Komponenter
        public UdlejningsPris()
        {
            InitializeComponent();
        }

        #region Gem
        //Gem månedens fire priser
        void GemButton_Click(object sender, EventArgs e)
        {
            try
            {
                SqlConnection con = new SqlConnection(DBManager.Instance().ConnectionStringAsString());
                SqlCommand cmd = new SqlCommand("spUpdateUdlejningsPris", con);
                cmd.CommandType = CommandType.StoredProcedure;
                // The month key is the read-only box's text, so the user can change the prices but
                // not which month they apply to.
                cmd.Parameters.Add("@Måned", SqlDbType.VarChar).Value = udlPrisMånedBox.Text;
                // The raw text is handed to the Money parameter, and SqlClient converts it when
                // the command runs.
                cmd.Parameters.Add("@CampingvognUge", SqlDbType.Money).Value = udlPrisCVprUgeBox.Text;
                cmd.Parameters.Add("@CampingvognDag", SqlDbType.Money).Value = udlPrisCVprDagBox.Text;
                cmd.Parameters.Add("@TeltvognUge", SqlDbType.Money).Value = udlPrisTeltPrUgeBox.Text;
                cmd.Parameters.Add("@TeltvognDag", SqlDbType.Money).Value = udlPrisTeltPrDagBox.Text;

                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();

                // This runs only after ExecuteNonQuery has returned, so a failed update neither
                // rebuilds the price view nor closes the form.
                new Logic().BuildUdlejningPrisView();
                this.Close();
            }
            catch (FormatException)
            {
                // A FormatException leaves the form open with the entered values, so the user can
                // correct them and press Gem again.
                MessageBox.Show("Nogle felter er ikke udfyldt!");
            }
        }
        #endregion

        public TextBox udlPrisMånedBox;
        public TextBox udlPrisCVprUgeBox;
        public TextBox udlPrisCVprDagBox;
        public TextBox udlPrisTeltPrUgeBox;
        public TextBox udlPrisTeltPrDagBox;
        private GroupBox groupBox1;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Button GemButton;
        #endregion
    }
}
