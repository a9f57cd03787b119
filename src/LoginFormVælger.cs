/*
 * Shows a splash image and, 2.5 seconds later, decides which login dialog to open. LoginValue
 * decrypts Random.xml, reads its stored text values, writes a new random SecurityKey to the config
 * and encrypts the file again. Opret then opens Login for "true" or LoginForm for "false". If
 * Random.xml is missing, LoginForm opens at once and the list comes back empty.
 */
using System;
using System.Data;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using HovedOpgave.GUI;	




	namespace HovedOpgave
	{


	public class LoginFormVælger : Form
	{
        private System.Windows.Forms.Timer timer;
        private PictureBox pictureBox1;
        private System.ComponentModel.IContainer components = null;

		public LoginFormVælger()
		{
			this.InitializeComponent();

            string path = AppDomain.CurrentDomain.BaseDirectory + "logo.jpg";  
            // Image.FromFile throws if logo.jpg is absent from the application directory, so
            // construction fails.
            this.pictureBox1.Image = Image.FromFile(path);
            
            
            timer = new System.Windows.Forms.Timer();
            timer.Interval = 2500;
            timer.Tick += new EventHandler(timer_Tick);
            timer.Start();
            

            
        }

        
        public ArrayList LoginValue()
        {

            ArrayList LoginValue = new ArrayList();

                if (File.Exists(AppDomain.CurrentDomain.BaseDirectory + "Random.xml"))
                {
                    Cryptography cryptography = new Cryptography();
                    string path = AppDomain.CurrentDomain.BaseDirectory + "Random.xml";
                    // The file is passed to Decrypt before it is loaded as XML, and to Encrypt at
                    // the end of this branch.
                    cryptography.Decrypt(path, true);

                    try
                    {
                        XmlDocument doc = new XmlDocument();
                        doc.XmlResolver = null;
                        doc.Load(AppDomain.CurrentDomain.BaseDirectory + "Random.xml");
                        XmlNode root = doc.DocumentElement;

                        // The absolute path //Login_value/value always finds the first such node
                        // in the whole document, so every element child adds that same text. Two
                        // children give two equal entries.
                        foreach (XmlNode node in root.ChildNodes)
                        {
                            if (node is XmlElement)
                                LoginValue.Add(node.SelectSingleNode("//Login_value/value").InnerText);
                        }

                    }
                    catch
                    {
                        // ExitThread does not stop this method: execution continues to the key
                        // generation and encryption below.
                        Application.ExitThread();
                    }

                    //RANDOM KEY GENERATOR
                    char[] chars = new char[30];
                    char[] digits = new char[] { '1', '2', '3', '4', '5', '6', '7', '8', '9', 'A', 'B', 'C', 'D', 'E', 'F', 'G', 'H', 'I', 'J', 'K', 'L', 'M', 'N', 'O', 'P', 'Q', 'R', 'S', 'T', 'U', 'V', 'X', 'W', 'Z', 'Y' };
                    // 256 % 35 is 11, so limit is 245. Bytes 245–255 are redrawn, leaving each of
                    // the 35 characters exactly 7 byte values out of 0–244.
                    int limit = 256 - 256 % digits.Length;
                    byte[] randomByte = new byte[1];

                    using (System.Security.Cryptography.RandomNumberGenerator random = System.Security.Cryptography.RandomNumberGenerator.Create())
                    {
                        for (int i = 0; i < chars.Length; i++)
                        {
                            do
                                random.GetBytes(randomByte);
                            while (randomByte[0] >= limit);
                            chars[i] = digits[randomByte[0] % digits.Length];
                        }
                    }

                    string rndString = new string(chars);

                    //Update Key to config file
                    ConfigReaderWriter config = new ConfigReaderWriter();
                    // The new 30-character key is stored before Encrypt runs on the file.
                    config.UpdateKey("SecurityKey", rndString);

                    //Encryption
                    cryptography.Encrypt(path, true);

                }

                else
                {
                    // Without Random.xml, LoginForm is shown modally here and the empty list makes
                    // Opret's loop do nothing.
                    this.Hide();
                    LoginForm l = new LoginForm();
                    l.ShowDialog();
                }
            return LoginValue;
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            timer.Stop();
            Opret();
        }

        private void Opret()
        {
            ArrayList LoginValue = this.LoginValue();

            foreach (string str in LoginValue)
            {
                // One modal dialog opens per matching entry, in list order. Values other than
                // "true" and "false" are ignored.
                if (str == "true")
                {
                    this.Hide();
                    Login l = new Login();
                    l.ShowDialog();
                }

                else if (str == "false")
                {
                    this.Hide();
                    LoginForm l = new LoginForm();
                    l.ShowDialog();
                }
            }
            if (this.IsDisposed) Environment.Exit(0); //Mono: ExitThread i en dialog (Afslut, 6 forsøg) afslutter ikke Application.Run

        }

        #region Dispose
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(465, 287);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // LoginFormVælger
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(465, 287);
            this.ControlBox = false;
            this.Controls.Add(this.pictureBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "LoginFormVælger";
            this.Text = "Welcome";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }
		#endregion
    
		#endregion
    }
}
