/*
 * Test support for driving the WinForms program from xUnit: `ProgramFolder` runs once per "ui"
 * collection and fixes the application base path, `Ui` reaches into forms by reflection and
 * answers modal dialogs, and `Db` seeds rows through stored procedures. `Ui.Answering` relies on a
 * WinForms timer, so its ticks only run while the action pumps messages, for example inside a
 * modal dialog's loop. `Db` hands out rising numbers from one static counter so that rows made by
 * different tests and runs don't share keys.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using HovedOpgave.DB;
using Xunit;

namespace HovedOpgave.Tests
{
    // Alle tests deler Application.OpenForms og databasen: ingen parallelle kørsler.
    [CollectionDefinition("ui", DisableParallelization = true)]
    public class UiCollection : ICollectionFixture<ProgramFolder> { }

    // Programmet læser filer som BaseDirectory + "icon.ico"; testværten giver mappen uden afsluttende '/'.
    public class ProgramFolder
    {
        public ProgramFolder()
        {
            // Reflection returns the current domain's own setup object, so changing
            // `ApplicationBase` on it affects path lookups in this process.
            AppDomainSetup setup = (AppDomainSetup)typeof(AppDomain).GetMethod("getSetup", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(AppDomain.CurrentDomain, null);
            // Normalises to exactly one trailing slash: "/x/bin" and "/x/bin/" both become
            // "/x/bin/".
            setup.ApplicationBase = setup.ApplicationBase.TrimEnd('/') + "/";
        }
    }

    public static class Ui
    {
        const BindingFlags All = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

        // Kører act; hver modal dialog der åbner imens, besvares med knappen med næste svar (det sidste gentages).
        public static List<string> Answering(Action act, params string[] answers)
        {
            List<string> seen = new List<string>();
            int next = 0;
            // A `System.Windows.Forms.Timer`, so `Tick` runs on this UI thread, between messages
            // pumped by `act` or by a dialog it opens.
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // Snapshot with `ToList`, because clicking a button closes a form and changes
                // `OpenForms` while it is being walked.
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (!f.Modal || !f.Visible)
                        continue;
                    // Once `next` passes the last index, `Math.Min` keeps picking the final
                    // answer. Ampersands are stripped so mnemonic captions such as "&Yes" match
                    // "Yes".
                    Button button = Buttons(f).FirstOrDefault(b => b.Text.Replace("&", "") == answers[Math.Min(next, answers.Length - 1)]);
                    if (button == null)
                        continue;
                    // If the form's type has a `msgbox_text` field, the message text is recorded;
                    // otherwise the window caption is.
                    FieldInfo text = f.GetType().GetField("msgbox_text", All);
                    seen.Add(text != null ? (string)text.GetValue(f) : f.Text);
                    next++;
                    button.PerformClick();
                }
            };
            timer.Start();
            try { act(); }
            finally { timer.Stop(); timer.Dispose(); }
            return seen;
        }

        /// <summary>
        /// Depth-first walk that also finds buttons inside panels and other containers, yielding a
        /// control before the buttons nested in it.
        /// </summary>
        static IEnumerable<Button> Buttons(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                if (c is Button)
                    yield return (Button)c;
                foreach (Button b in Buttons(c))
                    yield return b;
            }
        }

        public static void Pump(int ms = 200)
        {
            // Uses wall-clock time, so the loop lasts about `ms` however long each `DoEvents`
            // takes.
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            while (DateTime.Now < end)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
        }

        public static object Call(object target, string method, params object[] args)
        {
            Type type = target as Type ?? target.GetType();
            // Matches on name and argument count only; with overloads of equal arity, the first
            // one `GetMethods` returns is used.
            MethodInfo m = type.GetMethods(All).First(x => x.Name == method && x.GetParameters().Length == args.Length);
            // A `Type` as target means a static method, invoked with a null instance.
            try { return m.Invoke(target is Type ? null : target, args); }
            catch (TargetInvocationException e) { throw e.InnerException; }
        }

        public static T Get<T>(object target, string field)
        {
            // Looks the field up on the runtime type of `target`; a missing name fails with a null
            // reference.
            return (T)target.GetType().GetField(field, All).GetValue(target);
        }

        // Vælg en fane som brugeren gør; Enter-håndteringen kører som i programmet
        // (Mono giver først en ListView markeringer, når den er vist)
        public static void Fane(Form1 form1, string fane)
        {
            Get<TabControl>(form1, "tabControl1").SelectedTab = Get<TabPage>(form1, fane);
            Pump();
        }

        // Et klik på et punkt i en af Form1's kontekstmenuer
        public static void Klik(Form1 form1, string menupunkt, string handler, params object[] args)
        {
            // Selects the item first, so the handler runs with the menu in the state a real click
            // leaves.
            Get<ToolStripMenuItem>(form1, menupunkt).Select();
            Call(form1, handler, args);
        }

        public static Form1 OpenForm1()
        {
            Form1 form1 = new Form1();
            form1.Show();
            // Pumping lets `Load`, `Shown` and first layout run before the test touches controls.
            Pump();
            return form1;
        }

        public static void CloseAll()
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
            {
                if (f is Form1)
                    Answering(() => f.Dispose(), "No");
                else
                    f.Dispose();
            }
            Pump(50);
        }
    }

    public static class Db
    {
        /// <summary>
        /// Starts between 10000 and 89990, a multiple of ten, so separate runs rarely reuse
        /// numbers. If `Next` gives 4321, the first `Næste()` returns 43211.
        /// </summary>
        static int næste = new Random().Next(1000, 9000) * 10;

        // Et nyt tal til vognnumre, telefonnumre og navne
        public static int Næste() { return ++næste; }

        public static string Vogn(string type = null, string vogntype = "Campingvogn")
        {
            string vognnr = "V" + Næste();
            Exec("spGemVogn", "@VognId", vognnr, "@Vogntype", vogntype, "@Type", type ?? "Kabe " + vognnr, "@Alder", 3,
                 "@Personer", 4, "@Vægt", 900, "@Totalvægt", 1200, "@Indretning", "Køjer");
            return vognnr;
        }

        public static int Kunde(string navn)
        {
            // With `Næste()` at 43211, the phone number is 20043211.
            int telefon = 20000000 + Næste();
            Exec("spAddKunde", "@TelefonNr", telefon, "@Navn", navn, "@Adresse", "Havnegade 2", "@PostNr", "5000", "@ByNavn", "Odense C",
                 "@Land", "Danmark", "@EMail", "a@b.dk", "@Fax", 0, "@cvr", "", "@Kontaktperson", "");
            return telefon;
        }

        public static void Lej(string vognnr, int telefon, DateTime start, DateTime slut, int fortelt = 0, string diverse = "", decimal pris = 1000m)
        {
            Exec("spOpretUdlejning", "@VognId", vognnr, "@TelefonNr", telefon.ToString(), "@GasKg", "5", "@LejeperiodeStart", start,
                 "@LejeperiodeSlut", slut, "@Diverse", diverse, "@MånedId", start.Month.ToString(), "@SpecialPris", pris,
                 "@Dato", DateTime.Now, "@Fortelt", fortelt);
        }

        static SqlCommand Command(string proc, object[] nameValue)
        {
            SqlCommand cmd = new SqlCommand(proc, new SqlConnection(DBManager.Instance().ConnectionStringAsString()));
            cmd.CommandType = CommandType.StoredProcedure;
            // Arguments come as name/value pairs, so an even count is required. A null value is
            // sent as SQL NULL through `DBNull.Value`.
            for (int i = 0; i < nameValue.Length; i += 2)
                cmd.Parameters.AddWithValue((string)nameValue[i], nameValue[i + 1] ?? DBNull.Value);
            return cmd;
        }

        public static int Exec(string proc, params object[] nameValue)
        {
            using (SqlCommand cmd = Command(proc, nameValue))
            {
                cmd.Connection.Open();
                // Returns the rows-affected count. The connection is closed even if the procedure
                // throws.
                try { return cmd.ExecuteNonQuery(); }
                finally { cmd.Connection.Close(); }
            }
        }

        public static DataTable Query(string proc, params object[] nameValue)
        {
            DataTable table = new DataTable();
            using (SqlCommand cmd = Command(proc, nameValue))
                new SqlDataAdapter(cmd).Fill(table);
            return table;
        }
    }
}
