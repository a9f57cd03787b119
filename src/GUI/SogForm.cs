/*
 * A small topmost search window for one of Form1's ListViews. GetList must be called first,
 * because it points liste at the chosen view and sets the window title. Each search clears the old
 * selection, selects every row in which any column contains the text (ignoring case), scrolls to
 * the first hit and shows a message when nothing matched.
 */
using System;
using System.Windows.Forms;

namespace HovedOpgave.GUI
{
    /// <summary>
    /// SogForm søger i en af Form1's lister (GetList vælger listen)
    /// og markerer de rækker der indeholder teksten.
    /// </summary>
    public class SogForm : System.Windows.Forms.Form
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
            this.sogTextBox = new System.Windows.Forms.TextBox();
            this.sogButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(29, 13);
            this.label1.Text = "Søg:";
            // 
            // sogTextBox
            // 
            this.sogTextBox.Location = new System.Drawing.Point(47, 12);
            this.sogTextBox.Name = "sogTextBox";
            this.sogTextBox.Size = new System.Drawing.Size(170, 20);
            this.sogTextBox.TabIndex = 0;
            // 
            // sogButton
            // 
            this.sogButton.Location = new System.Drawing.Point(223, 10);
            this.sogButton.Name = "sogButton";
            this.sogButton.Size = new System.Drawing.Size(60, 23);
            this.sogButton.TabIndex = 1;
            this.sogButton.Text = "Søg";
            this.sogButton.UseVisualStyleBackColor = true;
            this.sogButton.Click += new System.EventHandler(this.sogButton_Click);
            // 
            // SogForm
            // 
            this.AcceptButton = this.sogButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.GhostWhite;
            this.ClientSize = new System.Drawing.Size(295, 45);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.sogTextBox);
            this.Controls.Add(this.sogButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "SogForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Søg";
            this.TopMost = true;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        #region Komponenter
        public SogForm()
        {
            InitializeComponent();
        }

        #region GetList
        //Vælg den liste i Form1 der skal søges i
        public void GetList(string name)
        {
            // Form1 is looked up by name among the open forms, so it must be open.
            Form1 menu = (Form1)Application.OpenForms["Form1"];
            switch (name)
            {
                case "VogneView": liste = menu.VogneView; this.Text = "Søg Vogne"; break;
                case "kunderView": liste = menu.kunderView; this.Text = "Søg Kunde"; break;
                case "betalingView": liste = menu.betalingView; this.Text = "Søg Betaling"; break;
                // The key "udlejningerView" maps to listView12.
                case "udlejningerView": liste = menu.listView12; this.Text = "Søg Udlejninger"; break;
            }
            // The name must be one of the four keys above. Any other name leaves liste as it was,
            // which is still null on the first call. HideSelection false keeps the hits
            // highlighted while focus stays in this window.
            liste.HideSelection = false;
        }
        #endregion

        #region Søg
        //Marker de rækker hvor en kolonne indeholder teksten
        void sogButton_Click(object sender, EventArgs e)
        {
            bool fundet = false;
            // Hits from an earlier search are cleared first.
            liste.SelectedItems.Clear();
            foreach (ListViewItem lvi in liste.Items)
            {
                foreach (ListViewItem.ListViewSubItem felt in lvi.SubItems)
                {
                    // An empty search text matches at index 0, so it selects every row.
                    if (felt.Text.IndexOf(sogTextBox.Text, StringComparison.CurrentCultureIgnoreCase) >= 0)
                    {
                        lvi.Selected = true;
                        // Only the first hit is scrolled into view.
                        if (!fundet)
                            lvi.EnsureVisible();
                        fundet = true;
                        // The row is already selected, so its remaining columns are skipped.
                        break;
                    }
                }
            }
            if (!fundet)
                MessageBox.Show("Ingen fundet med \"" + sogTextBox.Text + "\"", "Søg");
        }
        #endregion

        private TextBox sogTextBox;
        private Label label1;
        private Button sogButton;
        private ListView liste;
        #endregion
    }
}
