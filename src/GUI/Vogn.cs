/*
 * Edits one wagon record. The designer-built text boxes hold its eight fields and are public, so
 * code outside the form can fill them before it is shown. The Gem button sends all eight values to
 * the stored procedure spGemVogn, asks the open Form1 to run VisVogne, and then closes this form.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using HovedOpgave.DB;

namespace HovedOpgave.GUI
{
    /// <summary>
    /// Vogn formen viser en vogn (dobbelt klik på VogneView)
    /// eller en tom vogn (Opret ny vogn). Gem opretter eller opdaterer vognen.
    /// </summary>
    public class Vogn : System.Windows.Forms.Form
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
            this.label8 = new System.Windows.Forms.Label();
            this.vVognnr = new System.Windows.Forms.TextBox();
            this.vVogntype = new System.Windows.Forms.TextBox();
            this.vType = new System.Windows.Forms.TextBox();
            this.vAlder = new System.Windows.Forms.TextBox();
            this.vPersoner = new System.Windows.Forms.TextBox();
            this.vVægt = new System.Windows.Forms.TextBox();
            this.vTotalvægt = new System.Windows.Forms.TextBox();
            this.vIndretning = new System.Windows.Forms.TextBox();
            this.GemButton = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.vVognnr);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.vVogntype);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.vType);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.vAlder);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.vPersoner);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.vVægt);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.vTotalvægt);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.vIndretning);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(290, 279);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Vogn";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(48, 13);
            this.label1.Text = "Vognnr:";
            // 
            // vVognnr
            // 
            this.vVognnr.Location = new System.Drawing.Point(95, 19);
            this.vVognnr.Name = "vVognnr";
            this.vVognnr.Size = new System.Drawing.Size(180, 20);
            this.vVognnr.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 48);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(57, 13);
            this.label2.Text = "Vogntype:";
            // 
            // vVogntype
            // 
            this.vVogntype.Location = new System.Drawing.Point(95, 45);
            this.vVogntype.Name = "vVogntype";
            this.vVogntype.Size = new System.Drawing.Size(180, 20);
            this.vVogntype.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 74);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(34, 13);
            this.label3.Text = "Type:";
            // 
            // vType
            // 
            this.vType.Location = new System.Drawing.Point(95, 71);
            this.vType.Name = "vType";
            this.vType.Size = new System.Drawing.Size(180, 20);
            this.vType.TabIndex = 2;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 100);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(37, 13);
            this.label4.Text = "Alder:";
            // 
            // vAlder
            // 
            this.vAlder.Location = new System.Drawing.Point(95, 97);
            this.vAlder.Name = "vAlder";
            this.vAlder.Size = new System.Drawing.Size(180, 20);
            this.vAlder.TabIndex = 3;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(6, 126);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(55, 13);
            this.label5.Text = "Personer:";
            // 
            // vPersoner
            // 
            this.vPersoner.Location = new System.Drawing.Point(95, 123);
            this.vPersoner.Name = "vPersoner";
            this.vPersoner.Size = new System.Drawing.Size(180, 20);
            this.vPersoner.TabIndex = 4;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(6, 152);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(35, 13);
            this.label6.Text = "Vægt:";
            // 
            // vVægt
            // 
            this.vVægt.Location = new System.Drawing.Point(95, 149);
            this.vVægt.Name = "vVægt";
            this.vVægt.Size = new System.Drawing.Size(180, 20);
            this.vVægt.TabIndex = 5;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(6, 178);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(60, 13);
            this.label7.Text = "Totalvægt:";
            // 
            // vTotalvægt
            // 
            this.vTotalvægt.Location = new System.Drawing.Point(95, 175);
            this.vTotalvægt.Name = "vTotalvægt";
            this.vTotalvægt.Size = new System.Drawing.Size(180, 20);
            this.vTotalvægt.TabIndex = 6;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(6, 204);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(61, 13);
            this.label8.Text = "Indretning:";
            // 
            // vIndretning
            // 
            this.vIndretning.Location = new System.Drawing.Point(95, 201);
            this.vIndretning.Multiline = true;
            this.vIndretning.Name = "vIndretning";
            this.vIndretning.Size = new System.Drawing.Size(180, 66);
            this.vIndretning.TabIndex = 7;
            // 
            // GemButton
            // 
            this.GemButton.Location = new System.Drawing.Point(227, 297);
            this.GemButton.Name = "GemButton";
            this.GemButton.Size = new System.Drawing.Size(75, 23);
            this.GemButton.TabIndex = 1;
            this.GemButton.Text = "Gem";
            this.GemButton.UseVisualStyleBackColor = true;
            this.GemButton.Click += new System.EventHandler(this.GemButton_Click);
            // 
            // Vogn
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.GhostWhite;
            this.ClientSize = new System.Drawing.Size(314, 332);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.GemButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "Vogn";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Vogn";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion

        #region Komponenter
        public Vogn()
        {
            InitializeComponent();
        }

        #region Gem
        //Opret vognen, eller opdater den hvis vognnr findes i forvejen
        void GemButton_Click(object sender, EventArgs e)
        {
            // Nothing is checked before the command runs. Bad input surfaces only as the
            // FormatException caught below.
            try
            {
                SqlConnection con = new SqlConnection(DBManager.Instance().ConnectionStringAsString());
                SqlCommand cmd = new SqlCommand("spGemVogn", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add("@VognId", SqlDbType.VarChar).Value = vVognnr.Text;
                cmd.Parameters.Add("@Vogntype", SqlDbType.VarChar).Value = vVogntype.Text;
                cmd.Parameters.Add("@Type", SqlDbType.VarChar).Value = vType.Text;
                // The four Int parameters are given raw text, and SqlClient converts it only when
                // the command executes. An empty box or text such as "12a" therefore throws
                // FormatException at ExecuteNonQuery, before anything is sent.
                cmd.Parameters.Add("@Alder", SqlDbType.Int).Value = vAlder.Text;
                cmd.Parameters.Add("@Personer", SqlDbType.Int).Value = vPersoner.Text;
                cmd.Parameters.Add("@Vægt", SqlDbType.Int).Value = vVægt.Text;
                cmd.Parameters.Add("@Totalvægt", SqlDbType.Int).Value = vTotalvægt.Text;
                cmd.Parameters.Add("@Indretning", SqlDbType.VarChar).Value = vIndretning.Text;

                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();

                ((Form1)Application.OpenForms["Form1"]).VisVogne();
                // Reached only after the procedure succeeded. The preceding cast needs a form
                // named "Form1" in Application.OpenForms; that form's VisVogne is called before
                // this form closes.
                this.Close();
            }
            catch (FormatException)
            {
                // Only FormatException is handled here. A SqlException from Open or
                // ExecuteNonQuery leaves the click handler unhandled.
                MessageBox.Show("Nogle felter er ikke udfyldt!");
            }
        }
        #endregion

        public TextBox vVognnr;
        public TextBox vVogntype;
        public TextBox vType;
        public TextBox vAlder;
        public TextBox vPersoner;
        public TextBox vVægt;
        public TextBox vTotalvægt;
        public TextBox vIndretning;
        private GroupBox groupBox1;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private Label label7;
        private Label label8;
        private Button GemButton;
        #endregion
    }
}
