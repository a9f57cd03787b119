/*
 * Saves a gas size and price through spGemGas, rebuilds the price list through Logic, then closes.
 * Both text boxes go into typed parameters. Text that does not convert, such as an empty box,
 * fails during ExecuteNonQuery with FormatException. Only that exception is caught and shown as a
 * message, and the form stays open.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using HovedOpgave.DB;

namespace HovedOpgave.GUI
{
    /// <summary>
    /// GasPris formen ændrer prisen på en gasstørrelse (Ændre Pris)
    /// eller tilføjer en ny størrelse (Tilføj Ny).
    /// </summary>
    public class GasPris : System.Windows.Forms.Form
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
            this.gasKgTextBox = new System.Windows.Forms.TextBox();
            this.gasPrisTextBox = new System.Windows.Forms.TextBox();
            this.GemButton = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.gasKgTextBox);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.gasPrisTextBox);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(230, 80);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Gas";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(23, 13);
            this.label1.Text = "Kg:";
            // 
            // gasKgTextBox
            // 
            this.gasKgTextBox.Location = new System.Drawing.Point(70, 19);
            this.gasKgTextBox.Name = "gasKgTextBox";
            this.gasKgTextBox.Size = new System.Drawing.Size(150, 20);
            this.gasKgTextBox.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 48);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(27, 13);
            this.label2.Text = "Pris:";
            // 
            // gasPrisTextBox
            // 
            this.gasPrisTextBox.Location = new System.Drawing.Point(70, 45);
            this.gasPrisTextBox.Name = "gasPrisTextBox";
            this.gasPrisTextBox.Size = new System.Drawing.Size(150, 20);
            this.gasPrisTextBox.TabIndex = 1;
            // 
            // GemButton
            // 
            this.GemButton.Location = new System.Drawing.Point(167, 98);
            this.GemButton.Name = "GemButton";
            this.GemButton.Size = new System.Drawing.Size(75, 23);
            this.GemButton.TabIndex = 1;
            this.GemButton.Text = "Gem";
            this.GemButton.UseVisualStyleBackColor = true;
            this.GemButton.Click += new System.EventHandler(this.GemButton_Click);
            // 
            // GasPris
            // 
            this.AcceptButton = this.GemButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.GhostWhite;
            this.ClientSize = new System.Drawing.Size(254, 133);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.GemButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "GasPris";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Gaspris";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion

        #region Komponenter
        public GasPris()
        {
            InitializeComponent();
        }

        #region Gem
        //Ændre prisen på gasstørrelsen, eller tilføj den hvis den ikke findes
        void GemButton_Click(object sender, EventArgs e)
        {
            try
            {
                SqlConnection con = new SqlConnection(DBManager.Instance().ConnectionStringAsString());
                SqlCommand cmd = new SqlCommand("spGemGas", con);
                cmd.CommandType = CommandType.StoredProcedure;
                // The value is passed as a string, and SqlClient converts it to int when the
                // command executes, so "11" becomes 11.
                cmd.Parameters.Add("@GasKg", SqlDbType.Int).Value = gasKgTextBox.Text;
                cmd.Parameters.Add("@Pris", SqlDbType.Money).Value = gasPrisTextBox.Text;

                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();

                // The list is rebuilt before the form closes.
                new Logic().BuildGasPrisView();
                this.Close();
            }
            catch (FormatException)
            {
                MessageBox.Show("Nogle felter er ikke udfyldt!");
            }
        }
        #endregion

        /// <summary>
        /// Public, so code outside the form can read or set it.
        /// </summary>
        public TextBox gasKgTextBox;
        public TextBox gasPrisTextBox;
        private GroupBox groupBox1;
        private Label label1;
        private Label label2;
        private Button GemButton;
        #endregion
    }
}
