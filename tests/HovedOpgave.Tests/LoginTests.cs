/*
 * Tests the login path end to end. The splash chooser opens Login or LoginForm depending on an
 * encrypted Random.xml, and the test also checks the SecurityKey in App.config. Login deletes
 * Random.xml after six wrong attempts. LoginForm checks an image code, LoginForm3 brings back the
 * same Form1 after log-out, and ConnectionstringLogin stores a new connection string. Random.xml,
 * App.config and the program's .config file are shared state on disk, so each test snapshots them
 * when it is built and puts them back in Dispose.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using HovedOpgave.DB;
using HovedOpgave.GUI;
using Xunit;

namespace HovedOpgave.Tests
{
    // Start (Random.xml), Login, LoginForm, LoginForm3 og ConnectionstringLogin.
    [Collection("ui")]
    public class LoginTests : IDisposable
    {
        /// <summary>
        /// The test output directory. Random.xml and App.config are read and written here, which is
        /// the state the login forms react to.
        /// </summary>
        static readonly string Mappe = AppDomain.CurrentDomain.BaseDirectory;
        static readonly string Sti = Mappe + "Random.xml";
        // UpdateKey skriver App.config og programmets .config: begge lægges tilbage efter hver test
        readonly string appConfig = File.ReadAllText(Mappe + "App.config");
        /// <summary>
        /// Path of the running process's .config file. It may not exist, in which case the
        /// constructor stores null and Dispose deletes whatever a test created there.
        /// </summary>
        readonly string configFil = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile;
        readonly string config;

        public LoginTests()
        {
            config = File.Exists(configFil) ? File.ReadAllText(configFil) : null;
        }

        public void Dispose()
        {
            // Closes every form first, then puts back both config snapshots. Random.xml is removed
            // so the next test starts without it.
            Ui.CloseAll();
            File.WriteAllText(Mappe + "App.config", appConfig);
            if (config != null)
                File.WriteAllText(configFil, config);
            else
                File.Delete(configFil);
            File.Delete(Sti);
        }

        static void SkrivRandom(string værdi)
        {
            // Writes the file as plain XML holding one value, then encrypts it in place. The
            // Cryptography type is looked up by name in Form1's assembly and called by reflection,
            // passing the path and true.
            File.WriteAllText(Sti, "<Random><Login_value><value>" + værdi + "</value></Login_value></Random>");
            Ui.Call(Activator.CreateInstance(typeof(Form1).Assembly.GetType("HovedOpgave.Cryptography")), "Encrypt", Sti, true);
        }

        static string Nøgle()
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(Mappe + "App.config");
            // Reads the current SecurityKey value so a test can compare it before and after a
            // start.
            return doc.SelectSingleNode("configuration/appSettings/add[@key='SecurityKey']").Attributes["value"].Value;
        }

        static LoginFormVælger Vælger()
        {
            LoginFormVælger vælger = new LoginFormVælger();
            // Stops the chooser's own timer so it never fires by itself; the tests call Opret
            // directly instead.
            Ui.Get<Timer>(vælger, "timer").Stop();
            return vælger;
        }

        // Splashens valg: navnet på den login der åbnes modalt (den lukkes igen)
        static string Start()
        {
            string åbnet = null;
            Timer timer = new Timer { Interval = 50 };
            // Opret shows its login with a modal call that blocks. This 50 ms timer still ticks
            // inside that dialog's message loop, records the first modal visible form's name and
            // closes it, so Opret returns. The result is null if no modal form ever appeared.
            timer.Tick += (s, e) =>
            {
                Form f = Application.OpenForms.Cast<Form>().FirstOrDefault(x => x.Modal && x.Visible);
                if (f == null)
                    return;
                timer.Stop();
                åbnet = f.Name;
                f.Close();
            };
            timer.Start();
            Ui.Call(Vælger(), "Opret");
            timer.Dispose();
            return åbnet;
        }

        static T Udfyld<T>(T form, string bruger, string pass) where T : Form
        {
            Ui.Get<TextBox>(form, "Bruger").Text = bruger;
            Ui.Get<TextBox>(form, "Pass").Text = pass;
            return form;
        }

        static Form1 ÅbenForm1()
        {
            return (Form1)Application.OpenForms["Form1"];
        }

        [Fact]
        public void StartenVælgerLoginEfterRandomXmlOgSkifterNøglen()
        {
            File.Delete(Sti);
            // With no Random.xml, and again with the value false, the chooser opens LoginForm.
            Assert.Equal("LoginForm", Start());
            SkrivRandom("false");
            Assert.Equal("LoginForm", Start());

            SkrivRandom("true");
            string nøgle = Nøgle();
            // With the value true it opens Login and replaces SecurityKey. LoginValue must then
            // still read the single value "true".
            Assert.Equal("Login", Start());
            Assert.NotEqual(nøgle, Nøgle());
            Assert.Equal(new object[] { "true" }, Vælger().LoginValue().ToArray());
        }

        [Fact]
        public void LoginÅbnerForm1OgSletterRandomXmlEfterSeksForkerte()
        {
            SkrivRandom("true");
            Login login = Udfyld(new Login(), "admin", "forkert");
            login.Show();
            for (int i = 0; i < 6; i++)
            {
                // button1 stays disabled for a while after each wrong attempt, so every click
                // waits for it in 100 ms pumps; six clicks are made in total.
                while (!Ui.Get<Button>(login, "button1").Enabled)
                    Ui.Pump(100);
                Ui.Call(login, "button1_Click", login, EventArgs.Empty);
            }
            // Gives the sixth failure time to delete Random.xml and dispose the form before the
            // checks.
            Ui.Pump(1500);
            Assert.False(File.Exists(Sti));
            Assert.True(login.IsDisposed);

            // Even without Random.xml, a fresh Login with the right password closes itself and
            // shows Form1.
            login = Udfyld(new Login(), "admin", "hovedopgave");
            login.Show();
            Ui.Call(login, "button1_Click", login, EventArgs.Empty);
            Ui.Pump(1200);
            Assert.True(login.IsDisposed);
            Assert.True(ÅbenForm1().Visible);
        }

        [Fact]
        public void LoginFormGiverNytBilledeVedForkertKodeOgSkriverRandomXml()
        {
            LoginForm form = Udfyld(new LoginForm(), "admin", "hovedopgave");
            form.Show();
            PictureBox billede = Ui.Get<PictureBox>(form, "pictureBox1");
            Image første = billede.Image;
            // Kode holds the code for the shown image. A wrong code must swap the image and set
            // the error text, and must not write Random.xml.
            Ui.Get<TextBox>(form, "Kode").Text = "forkert";
            Ui.Call(form, "button1_Click", form, EventArgs.Empty);
            Assert.NotSame(første, billede.Image);
            Assert.Equal("Fejl, prøv igen...", Ui.Get<Label>(form, "label3").Text);
            Assert.False(File.Exists(Sti));

            Udfyld(form, "admin", "hovedopgave");
            // Reads the expected code from loginImage's ReturnRND, so the second attempt enters
            // the right value.
            Ui.Get<TextBox>(form, "Kode").Text = (string)Ui.Call(Ui.Get<object>(form, "loginImage"), "ReturnRND");
            Ui.Call(form, "button1_Click", form, EventArgs.Empty);
            Ui.Pump();
            Assert.True(form.IsDisposed);
            Assert.True(ÅbenForm1().Visible);
            // A successful LoginForm login has written Random.xml, so the next start picks Login.
            Assert.Equal("Login", Start());
        }

        [Fact]
        public void LogUdOgLoginForm3ViserSammeForm1MedTimer()
        {
            Form1 form1 = Ui.OpenForm1();
            Ui.Call(form1, "LogUd_Click", form1, EventArgs.Empty);
            Ui.Pump();
            // LogUd hides Form1 and opens LoginForm3. A wrong password leaves Form1 hidden.
            LoginForm3 login = Udfyld((LoginForm3)Application.OpenForms["LoginForm3"], "admin", "forkert");
            Assert.False(form1.Visible);
            Ui.Call(login, "button1_Click", login, EventArgs.Empty);
            Assert.False(form1.Visible);

            Udfyld(login, "admin", "hovedopgave");
            Ui.Call(login, "button1_Click", login, EventArgs.Empty);
            Ui.Pump();
            // Same, not just equal: the hidden Form1 instance is shown again rather than a new
            // one, with its notify icon and timer running again.
            Assert.Same(form1, ÅbenForm1());
            Assert.True(form1.Visible);
            Assert.True(form1.notifyIcon1.Visible);
            Assert.True(Ui.Get<Timer>(form1, "timer").Enabled);
            Assert.Null(Application.OpenForms["LoginForm3"]);
        }

        [Fact]
        public void NyConnectionstringGemmesOgBruges()
        {
            Form1 form1 = Ui.OpenForm1();
            Ui.Call(form1, "Connectionstring_Click", form1, EventArgs.Empty);
            Form form = Application.OpenForms["ConnectionstringLogin"];
            TextBox tekst = Ui.Get<TextBox>(form, "ConnStr");
            Assert.Equal(DBManager.Instance().ConnectionStringAsString(), tekst.Text);

            // Port 1 on the loopback address with a 2-second connect timeout, so the connection
            // attempt fails quickly.
            string ny = "Data Source=127.0.0.1,1;Initial Catalog=HovedOpgave;User ID=hovedopgave;Password=hovedopgave;Connect Timeout=2";
            tekst.Text = ny;
            Ui.Call(form, "button1_Click", form, EventArgs.Empty);
            // Saving must reach both App.config and the DBManager instance in use.
            Assert.Contains(ny, File.ReadAllText(Mappe + "App.config"));
            Assert.Equal(ny, DBManager.Instance().ConnectionStringAsString());
            // Når databasen ikke kan nås, siger login det, og man kan prøve igen
            bool godkendt = true;
            // With the unreachable database, TjekBruger shows exactly one message, answered with
            // OK, and returns false.
            Assert.Single(Ui.Answering(() => godkendt = LoginForm.TjekBruger("admin", "hovedopgave"), "OK"));
            Assert.False(godkendt);
            Login login = Udfyld(new Login(), "admin", "hovedopgave");
            login.Show();
            Assert.Single(Ui.Answering(() => Ui.Call(login, "button1_Click", login, EventArgs.Empty), "OK"));
            // After the failed check, button1 is enabled again so the user can retry.
            Assert.True(Ui.Get<Button>(login, "button1").Enabled);
        }
    }
}
