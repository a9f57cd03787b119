/*
 * Collects a customer's fields and passes them to Logic.GemKunde. On success it refreshes the
 * customer list through Logic.VisKunder and closes. On failure the form stays open with its input
 * intact. The text boxes and kKundeView are public so code outside the form can fill them.
 */
using System;
using System.Windows.Forms;

namespace HovedOpgave.GUI
{
    /// <summary>
    /// Kunde formen viser en kunde og kundens udlejninger (dobbelt klik på kunderView)
    /// eller en tom kunde (Opret Kunde). Gem opretter eller opdaterer kunden.
    /// </summary>
    public class Kunde : System.Windows.Forms.Form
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
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.KTelefon = new System.Windows.Forms.TextBox();
            this.KNavn = new System.Windows.Forms.TextBox();
            this.Kadr = new System.Windows.Forms.TextBox();
            this.KPostnr = new System.Windows.Forms.TextBox();
            this.Kby = new System.Windows.Forms.TextBox();
            this.Kland = new System.Windows.Forms.TextBox();
            this.Kcvr = new System.Windows.Forms.TextBox();
            this.KKPerson = new System.Windows.Forms.TextBox();
            this.Kemail = new System.Windows.Forms.TextBox();
            this.KFax = new System.Windows.Forms.TextBox();
            this.kKundeView = new System.Windows.Forms.ListView();
            this.GemButton = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.KTelefon);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.KNavn);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.Kadr);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.KPostnr);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.Kby);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.Kland);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.Kcvr);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.KKPerson);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.Kemail);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.KFax);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(290, 282);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Kunde";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(49, 13);
            this.label1.Text = "Telefon:";
            // 
            // KTelefon
            // 
            this.KTelefon.Location = new System.Drawing.Point(95, 19);
            this.KTelefon.Name = "KTelefon";
            this.KTelefon.Size = new System.Drawing.Size(180, 20);
            this.KTelefon.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 48);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(36, 13);
            this.label2.Text = "Navn:";
            // 
            // KNavn
            // 
            this.KNavn.Location = new System.Drawing.Point(95, 45);
            this.KNavn.Name = "KNavn";
            this.KNavn.Size = new System.Drawing.Size(180, 20);
            this.KNavn.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 74);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(48, 13);
            this.label3.Text = "Adresse:";
            // 
            // Kadr
            // 
            this.Kadr.Location = new System.Drawing.Point(95, 71);
            this.Kadr.Name = "Kadr";
            this.Kadr.Size = new System.Drawing.Size(180, 20);
            this.Kadr.TabIndex = 2;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 100);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(43, 13);
            this.label4.Text = "Postnr:";
            // 
            // KPostnr
            // 
            this.KPostnr.Location = new System.Drawing.Point(95, 97);
            this.KPostnr.Name = "KPostnr";
            this.KPostnr.Size = new System.Drawing.Size(180, 20);
            this.KPostnr.TabIndex = 3;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(6, 126);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(22, 13);
            this.label5.Text = "By:";
            // 
            // Kby
            // 
            this.Kby.Location = new System.Drawing.Point(95, 123);
            this.Kby.Name = "Kby";
            this.Kby.Size = new System.Drawing.Size(180, 20);
            this.Kby.TabIndex = 4;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(6, 152);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(34, 13);
            this.label6.Text = "Land:";
            // 
            // Kland
            // 
            this.Kland.Location = new System.Drawing.Point(95, 149);
            this.Kland.Name = "Kland";
            this.Kland.Size = new System.Drawing.Size(180, 20);
            this.Kland.TabIndex = 5;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(6, 178);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(27, 13);
            this.label7.Text = "Cvr:";
            // 
            // Kcvr
            // 
            this.Kcvr.Location = new System.Drawing.Point(95, 175);
            this.Kcvr.Name = "Kcvr";
            this.Kcvr.Size = new System.Drawing.Size(180, 20);
            this.Kcvr.TabIndex = 6;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(6, 204);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(80, 13);
            this.label8.Text = "Kontaktperson:";
            // 
            // KKPerson
            // 
            this.KKPerson.Location = new System.Drawing.Point(95, 201);
            this.KKPerson.Name = "KKPerson";
            this.KKPerson.Size = new System.Drawing.Size(180, 20);
            this.KKPerson.TabIndex = 7;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(6, 230);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(39, 13);
            this.label9.Text = "E-mail:";
            // 
            // Kemail
            // 
            this.Kemail.Location = new System.Drawing.Point(95, 227);
            this.Kemail.Name = "Kemail";
            this.Kemail.Size = new System.Drawing.Size(180, 20);
            this.Kemail.TabIndex = 8;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(6, 256);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(27, 13);
            this.label10.Text = "Fax:";
            // 
            // KFax
            // 
            this.KFax.Location = new System.Drawing.Point(95, 253);
            this.KFax.Name = "KFax";
            this.KFax.Size = new System.Drawing.Size(180, 20);
            this.KFax.TabIndex = 9;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.kKundeView);
            this.groupBox2.Location = new System.Drawing.Point(308, 12);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(372, 282);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Udlejninger";
            // 
            // kKundeView
            // 
            this.kKundeView.FullRowSelect = true;
            this.kKundeView.Location = new System.Drawing.Point(6, 19);
            this.kKundeView.Name = "kKundeView";
            this.kKundeView.Size = new System.Drawing.Size(360, 254);
            this.kKundeView.TabIndex = 0;
            this.kKundeView.UseCompatibleStateImageBehavior = false;
            this.kKundeView.View = System.Windows.Forms.View.Details;
            // 
            // GemButton
            // 
            this.GemButton.Location = new System.Drawing.Point(227, 300);
            this.GemButton.Name = "GemButton";
            this.GemButton.Size = new System.Drawing.Size(75, 23);
            this.GemButton.TabIndex = 2;
            this.GemButton.Text = "Gem";
            this.GemButton.UseVisualStyleBackColor = true;
            this.GemButton.Click += new System.EventHandler(this.GemButton_Click);
            // 
            // Kunde
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.GhostWhite;
            this.ClientSize = new System.Drawing.Size(692, 335);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.GemButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "Kunde";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Kunde";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        #region Komponenter
        public Kunde()
        {
            InitializeComponent();
        }

        #region Gem
        //Opret kunden, eller opdater den hvis telefonnummeret findes i forvejen
        void GemButton_Click(object sender, EventArgs e)
        {
            // The arguments follow GemKunde's order, which differs from the screen order: e-mail
            // and fax come before CVR and contact person.
            if (new Logic().GemKunde(KTelefon.Text, KNavn.Text, Kadr.Text, KPostnr.Text, Kby.Text, Kland.Text, Kemail.Text, KFax.Text, Kcvr.Text, KKPerson.Text))
            {
                // Only a true result refreshes the list and closes the form.
                new Logic().VisKunder();
                this.Close();
            }
        }
        #endregion

        public TextBox KTelefon;
        public TextBox KNavn;
        public TextBox Kadr;
        public TextBox KPostnr;
        public TextBox Kby;
        public TextBox Kland;
        public TextBox Kcvr;
        public TextBox KKPerson;
        public TextBox Kemail;
        public TextBox KFax;
        public ListView kKundeView;
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private Label label7;
        private Label label8;
        private Label label9;
        private Label label10;
        private Button GemButton;
        #endregion
    }
}
