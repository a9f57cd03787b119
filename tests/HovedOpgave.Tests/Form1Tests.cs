/*
 * xUnit tests that call Form1's event handlers directly through the Ui helper, then check its list
 * views, text boxes, error provider and the rows stored in the database reached through Db. Each
 * test creates its own wagons, customers and rentals with Db.Vogn, Db.Kunde and Db.Lej, using
 * Db.Næste where a name or phone number should be new. Message boxes raised by a handler are
 * answered through Ui.Answering, and the tests compare its result with the texts they expect to be
 * shown. Being in the "ui" collection keeps these tests from running in parallel with the other
 * tests in that collection.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using HovedOpgave.GUI;
using Xunit;

namespace HovedOpgave.Tests
{
    // Form1's egne jobs: kalender, specialreservation, slet reservation, statistik, oversigter og priser.
    [Collection("ui")]
    public class Form1Tests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so each test starts from a freshly opened
        /// Form1, and Dispose closes it again.
        /// </summary>
        readonly Form1 form1 = Ui.OpenForm1();
        /// <summary>
        /// A fixed day for rentals and pickers, so the results do not depend on the day the tests
        /// run.
        /// </summary>
        readonly DateTime dag = new DateTime(2027, 7, 12);

        public void Dispose() { Ui.CloseAll(); }

        /// <summary>
        /// Reads one column from every row in display order; a row with fewer subitems would make
        /// the indexer throw.
        /// </summary>
        static string[] Kolonne(ListView list, int kolonne)
        {
            return list.Items.Cast<ListViewItem>().Select(i => i.SubItems[kolonne].Text).ToArray();
        }

        [Fact]
        public void KolonneKlikSortererTalSomTalOgTekstSomTekst()
        {
            Ui.Fane(form1, "tabPage4");
            ListView list = Ui.Get<ListView>(form1, "listView7");
            // "10" and "9" order differently as numbers (9, 10) than as text (10, 9), so the first
            // assertion shows numeric sorting.
            list.Items.Add(new ListViewItem(new[] { "Bo", "10" }));
            list.Items.Add(new ListViewItem(new[] { "Alma", "9" }));
            // The test expects a second click on the same column to reverse the order, and column
            // 0 to sort the names as text.
            Ui.Call(form1, "listView7_ColumnClick", list, new ColumnClickEventArgs(1));
            Assert.Equal(new[] { "9", "10" }, Kolonne(list, 1));
            Ui.Call(form1, "listView7_ColumnClick", list, new ColumnClickEventArgs(1));
            Assert.Equal(new[] { "10", "9" }, Kolonne(list, 1));
            Ui.Call(form1, "listView7_ColumnClick", list, new ColumnClickEventArgs(0));
            Assert.Equal(new[] { "Alma", "Bo" }, Kolonne(list, 0));
        }

        [Fact]
        public void UdenBrugIFyrreMinutterLoggerUd()
        {
            // The loop runs from 0 to 2400 inclusive, so the tick handler fires 2401 times with no
            // other input in between.
            for (int i = 0; i <= 2400; i++)
                Ui.Call(form1, "timer_Tick", null, EventArgs.Empty);
            Assert.False(form1.Visible);
            Assert.False(form1.notifyIcon1.Visible);
            Assert.NotNull(Application.OpenForms["LoginForm3"]);
        }

        [Fact]
        public void KalenderViserUdlejedeOgLedigeVogne()
        {
            string udlejet = Db.Vogn(), ledig = Db.Vogn();
            int telefon = Db.Kunde("Kalender Kunde");
            // The rental runs from two days before to three days after the chosen day, so the
            // chosen day falls inside it.
            Db.Lej(udlejet, telefon, dag.AddDays(-2), dag.AddDays(3));

            Ui.Fane(form1, "tabPage7");
            Ui.Get<MonthCalendar>(form1, "monthCalendar1").SetDate(dag);
            // Both arguments are null, so this only works while the handler takes nothing from
            // them.
            Ui.Call(form1, "monthCalendar1_MouseDown", null, null);

            // Single fails unless exactly one row of listView2 has the rented wagon in column 2,
            // so a duplicated listing also fails the test.
            ListViewItem række = Ui.Get<ListView>(form1, "listView2").Items.Cast<ListViewItem>().Single(i => i.SubItems[2].Text == udlejet);
            Assert.Equal(telefon.ToString(), række.Text);
            Assert.Equal("Kalender Kunde", række.SubItems[1].Text);
            Assert.Contains(ledig, Kolonne(Ui.Get<ListView>(form1, "listView1"), 1));
            Assert.DoesNotContain(udlejet, Kolonne(Ui.Get<ListView>(form1, "listView1"), 1));

            // Også hvor klokkeslættet skrives på 12-timers form
            System.Globalization.CultureInfo kultur = System.Threading.Thread.CurrentThread.CurrentCulture;
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");
            // The finally restores the thread culture even when the call throws, so later tests do
            // not run under en-US.
            try { Ui.Call(form1, "monthCalendar1_MouseDown", null, null); }
            finally { System.Threading.Thread.CurrentThread.CurrentCulture = kultur; }
            Assert.Contains(udlejet, Kolonne(Ui.Get<ListView>(form1, "listView2"), 2));
        }

        void VælgISpecialReservation(string vognnr)
        {
            ListView ledige = Ui.Get<ListView>(form1, "listView9");
            // Clearing the selection first means only the wanted wagon is selected when the
            // double-click handler runs.
            ledige.SelectedItems.Clear();
            ledige.Items.Cast<ListViewItem>().Single(i => i.SubItems[1].Text == vognnr).Selected = true;
            Ui.Answering(() => Ui.Call(form1, "listView9_MouseDoubleClick", ledige, null), "OK");
        }

        // En dag vælges i vælgerens nedfaldskalender; Mono giver derefter vælgeren fokus igen
        void VælgIKalenderen(string vælger, DateTime dato)
        {
            // The value changes between the drop-down opening and the picker getting focus back,
            // in the order the user's pick would produce.
            ExtendedDateTimePicker datovælger = Ui.Get<ExtendedDateTimePicker>(form1, vælger);
            Ui.Call(datovælger, "OnDropDown", EventArgs.Empty);
            datovælger.Value = dato;
            Ui.Call(datovælger, "OnGotFocus", EventArgs.Empty);
        }

        void Udfyld(string felt, string tekst) { Ui.Get<TextBox>(form1, felt).Text = tekst; }

        [Fact]
        public void SpecialReservationGemmerKundeOgEnUdlejningPrVogn()
        {
            // Two wagons share a model name and a third has another. The first save books the
            // first two; the second save, with the same phone number, adds the third.
            string vogn1 = Db.Vogn("Kabe Special"), vogn2 = Db.Vogn("Kabe Special"), vogn3 = Db.Vogn();
            // A phone number formed from Db.Næste, for a customer the first save is expected to
            // create.
            string telefon = (30000000 + Db.Næste()).ToString();
            Ui.Fane(form1, "tabPage5");
            VælgISpecialReservation(vogn1);
            VælgISpecialReservation(vogn2);
            Udfyld("SUTelefon", telefon);
            Udfyld("SUNavn", "Special Kunde");
            Udfyld("SUFax", "87654321");
            Udfyld("SUcvr", "12345678");
            Udfyld("SUKPerson", "Ole Olsen");
            Udfyld("SUPrisPrVogn", "1500");
            Ui.Get<ExtendedDateTimePicker>(form1, "SUStartDato").Value = dag;
            Ui.Get<ExtendedDateTimePicker>(form1, "SUSlutDato").Value = dag.AddDays(9);

            // The answers go to the boxes in turn: OK to the confirmation and No to the receipt
            // question, so nothing is printed.
            var beskeder = Ui.Answering(() => Ui.Call(form1, "GemButton_Click", null, EventArgs.Empty), "OK", "No");
            Assert.Equal(new[] { "Reservation udført...", "ønsker du at udskrive en kvittering?" }, beskeder);
            // The wagon numbers are sorted before comparing, so the procedure's row order is not
            // relied on.
            Assert.Equal(new[] { vogn1, vogn2 }, Db.Query("spKundeUdlejninger", "@TelefonNr", int.Parse(telefon))
                                                     .Rows.Cast<System.Data.DataRow>().Select(r => r["Vognnr"].ToString()).OrderBy(v => v));
            System.Data.DataRow kunde = Db.Query("spVisKunde", "@TelefonNr", int.Parse(telefon)).Rows[0];
            Assert.Equal(new[] { "87654321", "12345678", "Ole Olsen" }, new[] { kunde["Fax"].ToString(), kunde["Cvr"].ToString(), kunde["KontaktPerson"].ToString() });

            // Samme telefonnummer igen: kunden findes, og programmet tilbyder at opdatere den.
            VælgISpecialReservation(vogn3);
            Udfyld("SUNavn", "Special Kunde Ny");
            Udfyld("SUPrisPrVogn", "1500");
            // Yes accepts updating the existing customer, then OK and No follow as in the first
            // save. The customer's name changes and the count of rentals reaches three.
            beskeder = Ui.Answering(() => Ui.Call(form1, "GemButton_Click", null, EventArgs.Empty), "Yes", "OK", "No");
            Assert.StartsWith("Special Kunde Ny Vil blive gemt", beskeder[0]);
            Assert.Equal("Special Kunde Ny", Db.Query("spVisKunde", "@TelefonNr", int.Parse(telefon)).Rows[0]["Navn"]);
            Assert.Equal(3, Db.Query("spKundeUdlejninger", "@TelefonNr", int.Parse(telefon)).Rows.Count);
        }

        [Fact]
        public void SpecialReservationBeholderDeValgteVogneNårFokusFlytterIFanen()
        {
            string vogn = Db.Vogn();
            string telefon = (30000000 + Db.Næste()).ToString();
            Ui.Fane(form1, "tabPage5");
            // Focus moves through the calendar, both lists and the save button. This checks that
            // the chosen wagon in listView8 survives focus leaving the lists.
            Ui.Get<MonthCalendar>(form1, "monthCalendar2").Select();
            Ui.Get<ListView>(form1, "listView9").Select();
            VælgISpecialReservation(vogn);
            Ui.Get<ListView>(form1, "listView8").Select();
            Udfyld("SUTelefon", telefon);
            Udfyld("SUNavn", "Fokus Kunde");
            Udfyld("SUPrisPrVogn", "1500");
            Ui.Get<Button>(form1, "GemButton").Select();

            Ui.Answering(() => Ui.Call(form1, "GemButton_Click", null, EventArgs.Empty), "OK", "No");
            Assert.Equal(vogn, Db.Query("spKundeUdlejninger", "@TelefonNr", int.Parse(telefon)).Rows[0]["Vognnr"]);
        }

        [Fact]
        public void SpecialReservationAnnullerTømmerFelterneOgVogneneOgSætterDatoerneTilIdag()
        {
            string vogn = Db.Vogn();
            Ui.Fane(form1, "tabPage5");
            VælgISpecialReservation(vogn);
            Udfyld("SUNavn", "Annulleret Kunde");
            Ui.Get<ExtendedDateTimePicker>(form1, "SUStartDato").Value = dag;

            Ui.Call(form1, "AnullerButton_Click", null, EventArgs.Empty);
            Assert.Equal("", Ui.Get<TextBox>(form1, "SUNavn").Text);
            Assert.Empty(Ui.Get<ListView>(form1, "listView8").Items);
            // Only the date part is compared, as the picker's time of day need not be midnight.
            Assert.Equal(DateTime.Today, Ui.Get<ExtendedDateTimePicker>(form1, "SUStartDato").Value.Date);
        }

        [Fact]
        public void SpecialReservationUdenPrisEllerVogneGemmerIkke()
        {
            Ui.Fane(form1, "tabPage5");
            // With neither price nor wagons, the test expects the price box to be flagged through
            // the error provider.
            Ui.Answering(() => Ui.Call(form1, "GemButton_Click", null, EventArgs.Empty), "No");
            ErrorProvider fejl = Ui.Get<ErrorProvider>(form1, "errorProvider1");
            Assert.Equal("skal udfyldes", fejl.GetError(Ui.Get<TextBox>(form1, "SUPrisPrVogn")));

            Udfyld("SUPrisPrVogn", "1500");
            // With a price given, the save gets as far as the wagon check, and that message is
            // expected first.
            var beskeder = Ui.Answering(() => Ui.Call(form1, "GemButton_Click", null, EventArgs.Empty), "OK", "No");
            Assert.Equal("Du har ikke valgt nogen vogne", beskeder[0]);
        }

        [Fact]
        public void SpecialReservationTællerDageFinderByOgKundeOgSætterFortelt()
        {
            Ui.Fane(form1, "tabPage5");
            Ui.Get<ExtendedDateTimePicker>(form1, "SUStartDato").Value = dag;
            // Ten days between start and end give 10 in the days box and 10 / 7 ≈ 1.43 weeks,
            // shown with a Danish decimal comma and one decimal as " ca.  1,4".
            VælgIKalenderen("SUSlutDato", dag.AddDays(10));
            Assert.Equal("10", Ui.Get<TextBox>(form1, "SUAntalDage").Text);
            Assert.Equal(" ca.  1,4", Ui.Get<TextBox>(form1, "SUAntalUger").Text);
            // Moving the start one day past the end puts the error on the days box, not on a
            // picker.
            VælgIKalenderen("SUStartDato", dag.AddDays(11));
            Assert.Equal("Startdatoen overskrider slutdatoen!", Ui.Get<ErrorProvider>(form1, "errorProvider1").GetError(Ui.Get<TextBox>(form1, "SUAntalDage")));

            Udfyld("SUPnr", "8000");
            Ui.Call(form1, "SUPnr_KeyUp", null, null);
            Assert.Equal("Aarhus C", Ui.Get<TextBox>(form1, "SUby").Text);

            int telefon = Db.Kunde("Søgt Kunde");
            // The test assumes no customer has the number one above the new customer's, so the
            // search reports it as missing.
            Udfyld("SUTelefon", (telefon + 1).ToString());
            Assert.Equal(new[] { "Kunden findes ikke i databasen!" }, Ui.Answering(() => Ui.Call(form1, "button12_Click", null, EventArgs.Empty), "OK"));
            Udfyld("SUTelefon", telefon.ToString());
            Ui.Call(form1, "button12_Click", null, EventArgs.Empty);
            Assert.Equal("Søgt Kunde", Ui.Get<TextBox>(form1, "SUNavn").Text);

            // Højreklik på en valgt vogn: Fortelt? sætter 1, Slet fjerner den
            string vogn = Db.Vogn();
            // The tab is left and entered again after the new wagon is created and before it is
            // picked from listView9.
            Ui.Fane(form1, "tabPage7");
            Ui.Fane(form1, "tabPage5");
            VælgISpecialReservation(vogn);
            ListView valgte = Ui.Get<ListView>(form1, "listView8");
            valgte.Items[0].Selected = true;
            // The right-click is expected to attach a context menu whose item 1 sets the fortelt
            // column to 1 and whose item 0 removes the row; the wagon count then drops to 0.
            Ui.Call(form1, "listView8_MouseClick", valgte, new MouseEventArgs(MouseButtons.Right, 1, 5, 5, 0));
            valgte.ContextMenu.MenuItems[1].PerformClick();
            Assert.Equal("1", valgte.Items[0].SubItems[3].Text);
            valgte.ContextMenu.MenuItems[0].PerformClick();
            Assert.Empty(valgte.Items);
            Assert.Equal("0", Ui.Get<TextBox>(form1, "SUAntalVogne").Text);
        }

        [Fact]
        public void HjælpViserTekstOgGiverKontaktLinketTilBrowseren()
        {
            Assert.StartsWith("Hvis du oplever fejl", Ui.Get<TextBox>(form1, "textBox8").Text);
            // A shell script in a new temp folder acts as the browser by writing its first
            // argument to a file. BROWSER points at it, and chmod must finish before the link is
            // clicked.
            string mappe = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "browser" + Db.Næste()), fil = mappe + "/adresse";
            System.IO.Directory.CreateDirectory(mappe);
            System.IO.File.WriteAllText(mappe + "/browser", "#!/bin/sh\necho \"$1\" > " + fil + "\n");
            System.Diagnostics.Process.Start("chmod", "+x " + mappe + "/browser").WaitForExit();
            Environment.SetEnvironmentVariable("BROWSER", mappe + "/browser");

            Ui.Call(form1, "linkLabel1_LinkClicked", null, null);
            // The link may be opened by another process, so the test pumps messages for up to 50
            // rounds of Ui.Pump(100) until the file appears.
            for (int i = 0; i < 50 && !System.IO.File.Exists(fil); i++)
                Ui.Pump(100);
            Assert.Equal("http://www.nordlys-software.example/Kontakt.aspx", System.IO.File.ReadAllText(fil).Trim());
        }

        [Fact]
        public void FindOgSletReservationerPåTelefonOgNavn()
        {
            string vogn = Db.Vogn();
            string navn = "Slet Kunde " + Db.Næste();
            int telefon = Db.Kunde(navn);
            Db.Lej(vogn, telefon, dag, dag.AddDays(1));
            Db.Lej(vogn, telefon, dag.AddDays(20), dag.AddDays(21));
            ListView fundne = form1.listView12;

            // The phone number is filled in before the tab is shown; button4 is then expected to
            // find the name and both rentals.
            Udfyld("SletResTlf", telefon.ToString());
            Ui.Fane(form1, "tabPage8");
            Ui.Call(form1, "button4_Click", null, EventArgs.Empty);
            Assert.Equal(navn, Ui.Get<TextBox>(form1, "SletResNavn").Text);
            Assert.Equal(2, fundne.Items.Count);

            Udfyld("SletResTlf", "");
            // With the phone box empty, the search is expected to go by the name box and fill the
            // phone number back in.
            Ui.Call(form1, "button4_Click", null, EventArgs.Empty);
            Assert.Equal(telefon.ToString(), Ui.Get<TextBox>(form1, "SletResTlf").Text);
            Assert.Equal(2, fundne.Items.Count);

            // En tastefejl i nummeret sletter intet og siger det
            Udfyld("SletResUdlejningsnr", fundne.Items[0].Text + "x;");
            // A rental number with trailing characters; the test expects one message box and both
            // rentals kept.
            Assert.Single(Ui.Answering(() => Ui.Call(form1, "button3_Click", null, EventArgs.Empty), "OK"));
            Assert.Equal(2, fundne.Items.Count);

            Udfyld("SletResUdlejningsnr", "");
            // Double-clicking the selected row is expected to fill the rental number box, so
            // button3 then deletes exactly that rental, both in the list and in the database.
            fundne.Items[0].Selected = true;
            Ui.Call(form1, "listView12_DoubleClick", fundne, EventArgs.Empty);
            Ui.Call(form1, "button3_Click", null, EventArgs.Empty);
            Assert.Single(fundne.Items);
            Assert.Single(Db.Query("spKundeUdlejninger", "@TelefonNr", telefon).Rows);
        }

        [Fact]
        public void StatistikForVogneOgKunder()
        {
            string vogn = Db.Vogn("Statistik Vogn");
            string navn = "Statistik Kunde " + Db.Næste();
            int telefon = Db.Kunde(navn);
            // Two rentals of the same wagon by the same customer, so both statistics lists should
            // count 2.
            Db.Lej(vogn, telefon, dag, dag.AddDays(1));
            Db.Lej(vogn, telefon, dag.AddDays(30), dag.AddDays(31));

            Ui.Fane(form1, "tabPage4");
            Ui.Call(form1, "button1_Click", null, EventArgs.Empty);
            ListViewItem v = Ui.Get<ListView>(form1, "listView3").Items.Cast<ListViewItem>().Single(i => i.Text == vogn);
            Assert.Equal(new[] { "Statistik Vogn", "2", "Campingvogn" }, new[] { v.SubItems[1].Text, v.SubItems[2].Text, v.SubItems[3].Text });

            Ui.Call(form1, "button5_Click", null, EventArgs.Empty);
            ListViewItem k = Ui.Get<ListView>(form1, "listView7").Items.Cast<ListViewItem>().Single(i => i.Text == navn);
            Assert.Equal("2", k.SubItems[1].Text);
        }

        [Fact]
        public void OversigterBetalSletKundeOgSletVogn()
        {
            string vogn = Db.Vogn();
            int telefon = Db.Kunde("Oversigt Kunde");
            Db.Lej(vogn, telefon, dag, dag.AddDays(1));
            Ui.Fane(form1, "tabPage2");

            Assert.Contains(vogn, Kolonne(form1.VogneView, 0));
            Assert.Contains(telefon.ToString(), Kolonne(form1.kunderView, 0));
            // The customer name is not made unique, so more than one row may carry it; Last takes
            // the final one.
            ListViewItem betaling = form1.betalingView.Items.Cast<ListViewItem>().Last(i => i.SubItems[1].Text == "Oversigt Kunde");
            Assert.Equal("Ikke Betalt", betaling.SubItems[2].Text);
            Assert.Equal(Color.LightPink, betaling.BackColor);

            betaling.Selected = true;
            Ui.Klik(form1, "betalItem", "betalingStrip_Click", null, EventArgs.Empty);
            // The row is looked up again by its first column instead of reusing the earlier item
            // after paying.
            betaling = form1.betalingView.Items.Cast<ListViewItem>().Single(i => i.Text == betaling.Text);
            Assert.Equal("Betalt", betaling.SubItems[2].Text);
            Assert.NotEqual(Color.LightPink, betaling.BackColor);

            // Slet uden en valgt kunde eller vogn gør intet
            Assert.Empty(Ui.Answering(() => Ui.Klik(form1, "sletKundeItem", "kundeStrip_Click", null, EventArgs.Empty), "Yes"));
            Assert.Empty(Ui.Answering(() => Ui.Klik(form1, "sletStrip", "vogneStrip_MouseClick", null, null), "Yes"));

            form1.kunderView.Items.Cast<ListViewItem>().Single(i => i.Text == telefon.ToString()).Selected = true;
            Ui.Answering(() => Ui.Klik(form1, "sletKundeItem", "kundeStrip_Click", null, EventArgs.Empty), "Yes");
            Assert.DoesNotContain(telefon.ToString(), Kolonne(form1.kunderView, 0));

            form1.VogneView.Items.Cast<ListViewItem>().Single(i => i.Text == vogn).Selected = true;
            Ui.Answering(() => Ui.Klik(form1, "sletStrip", "vogneStrip_MouseClick", null, null), "Yes");
            Assert.DoesNotContain(vogn, Kolonne(form1.VogneView, 0));
        }

        // Mono bygger fanens lister, før fanen er vist: valgt igen skal Oversigter stadig vise kolonneoverskrifterne, der sorterer
        [Fact]
        public void OversigterViserKolonneoverskrifterneNårFanenVælgesIgen()
        {
            Ui.Fane(form1, "tabPage2");
            Ui.Fane(form1, "tabPage1");
            Ui.Fane(form1, "tabPage2");
            // One screen pixel just inside the list's top-left corner is grabbed. If it matched
            // the list's background colour, the header would be taken as missing. This needs the
            // form really drawn on a visible screen.
            using (Bitmap punkt = new Bitmap(1, 1))
            {
                using (Graphics g = Graphics.FromImage(punkt))
                    g.CopyFromScreen(form1.VogneView.PointToScreen(new Point(4, 4)), Point.Empty, new Size(1, 1));
                Assert.NotEqual(form1.VogneView.BackColor.ToArgb(), punkt.GetPixel(0, 0).ToArgb());
            }
        }

        [Fact]
        public void PriserViserMånederOgGasOgSletterGas()
        {
            // Stores a price for 33 kg of gas, so that a row with text 33 exists to delete.
            Db.Exec("spGemGas", "@GasKg", 33, "@Pris", 250m);
            Ui.Fane(form1, "tabPage1");
            Assert.Equal(12, form1.udlejningPrisView.Items.Count);
            Assert.Equal("Januar", form1.udlejningPrisView.Items[0].Text);

            // Ændre og Slet uden en valgt række gør intet
            Ui.Klik(form1, "UdlejningAendrePriserItem", "udlejningsPrisStrip_Click", null, EventArgs.Empty);
            // The change-prices click above runs outside Ui.Answering, so the test expects it to
            // show no box, and the delete with no row selected is expected to show none either.
            Assert.Empty(Ui.Answering(() => Ui.Klik(form1, "gasSletItem", "gasPrisStrip_Click", null, EventArgs.Empty), "Yes"));

            form1.gasPrisView.Items.Cast<ListViewItem>().Single(i => i.Text == "33").Selected = true;
            Ui.Answering(() => Ui.Klik(form1, "gasSletItem", "gasPrisStrip_Click", null, EventArgs.Empty), "Yes");
            Assert.DoesNotContain("33", Kolonne(form1.gasPrisView, 0));
        }
    }
}
