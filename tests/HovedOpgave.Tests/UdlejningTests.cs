/*
 * UI tests for renting from the calendar, the receipt form and closing the main window to the
 * tray. Each test seeds its own van, customer and rentals through `Db`, then drives `Form1` by
 * calling its event handlers by reflection. `VælgDato` selects a date and runs the calendar
 * handler that fills the rented and free lists. `DobbeltKlik` picks a row by key and runs that
 * list's double-click handler, which opens `UdlejningsForm`. Message boxes raised along the way
 * are answered with `Ui.Answering`.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using HovedOpgave.GUI;
using Xunit;

namespace HovedOpgave.Tests
{
    // Udlejning fra kalenderen (UdlejningsForm), kvitteringen (Kvittering) og lukning af hovedvinduet.
    [Collection("ui")]
    public class UdlejningTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new class instance for each test, so every test gets a fresh `Form1`, and
        /// `Dispose` closes all forms afterwards.
        /// </summary>
        readonly Form1 form1 = Ui.OpenForm1();

        public void Dispose() { Ui.CloseAll(); }

        // Vælger datoen i kalenderen: listView2 (udlejede) og listView1 (ledige) fyldes
        ListView VælgDato(DateTime dato, string liste)
        {
            Ui.Get<MonthCalendar>(form1, "monthCalendar1").SetDate(dato);
            // The handler is invoked directly with null sender and arguments. It reads the date
            // set just before it.
            Ui.Call(form1, "monthCalendar1_MouseDown", null, null);
            return Ui.Get<ListView>(form1, liste);
        }

        // Dobbeltklik på rækken med nøglen i kolonnen
        void DobbeltKlik(string liste, int kolonne, string nøgle)
        {
            ListView list = Ui.Get<ListView>(form1, liste);
            // `First` throws if no row holds the key. Keys come from `Db.Næste`, so exactly one
            // row should match.
            list.Items.Cast<ListViewItem>().First(i => i.SubItems[kolonne].Text == nøgle).Selected = true;
            Ui.Call(form1, liste == "listView1" ? "listView1_MouseDoubleClick_1" : "listView2_MouseDoubleClick",
                    list, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0));
            Ui.Pump(50);
        }

        [Fact]
        public void LedigVognLejesFraKalenderenTilMånedensPris()
        {
            string vognnr = Db.Vogn("Combi-Camp", "Teltvogn");
            VælgDato(new DateTime(2027, 7, 12), "listView1");
            DobbeltKlik("listView1", 1, vognnr);

            // The opened rental form is found by its `Name` in `OpenForms`.
            UdlejningsForm udl = (UdlejningsForm)Application.OpenForms["UdlejningsForm"];
            Assert.Equal("Combi-Camp", udl.label27.Text);
            Assert.Equal(new[] { "5", "11" }, udl.OUGas.Items.Cast<string>().ToArray());

            // juli, teltvogn: 2 uger á 2400 + 3 dage á 375
            Ui.Get<DateTimePicker>(udl, "OUStartDato").Value = new DateTime(2027, 7, 12);
            Ui.Get<DateTimePicker>(udl, "OUSlutDato").Value = new DateTime(2027, 7, 29);
            // 17 days is 2 weeks plus 3 days: 2×2400 + 3×375 = 4800 + 1125 = 5925.
            Assert.Equal(5925m, decimal.Parse(Ui.Get<TextBox>(udl, "OUPris").Text));

            int telefon = 40000000 + Db.Næste();
            udl.OUTelefon.Text = telefon.ToString();
            udl.OUNavn.Text = "Lise Lejer";
            udl.OUPostNr.Text = "8000";
            udl.OUGas.SelectedItem = "11";
            // Saving must raise exactly one message box, whose text is checked and which is
            // answered "OK".
            Assert.Equal(new[] { "Reservation udført..." }, Ui.Answering(() => Ui.Call(udl, "OUGem_Click", null, EventArgs.Empty), "OK"));

            // A date inside the new rental lists it among the rented vans, with the phone number
            // in column 0 and the van number in column 2.
            ListView udlejede = VælgDato(new DateTime(2027, 7, 20), "listView2");
            Assert.Contains(udlejede.Items.Cast<ListViewItem>(), i => i.SubItems[0].Text == telefon.ToString() && i.SubItems[2].Text == vognnr);
            // The test relies on `spKvittering` with a null id returning the rental just saved.
            // The computed price is stored as `SpecialPris`.
            Assert.Equal(5925m, Convert.ToDecimal(Db.Query("spKvittering", "@Udlejningid", null).Rows[0]["SpecialPris"]));
        }

        [Fact]
        public void UdlejetVognsKundeÅbnesFraKalenderen()
        {
            string vognnr = Db.Vogn("Kabe 470", "Campingvogn");
            int telefon = Db.Kunde("Ole Olsen");
            Db.Lej(vognnr, telefon, new DateTime(2027, 8, 2), new DateTime(2027, 8, 12));
            VælgDato(new DateTime(2027, 8, 5), "listView2");
            DobbeltKlik("listView2", 0, telefon.ToString());

            UdlejningsForm udl = (UdlejningsForm)Application.OpenForms["UdlejningsForm"];
            // The expected values are the defaults `Db.Kunde` stores, so the form must load the
            // whole customer record.
            Assert.Equal(new[] { telefon.ToString(), "Ole Olsen", "Havnegade 2", "5000", "Odense C", "Danmark", "a@b.dk" },
                new[] { udl.OUTelefon, udl.OUNavn, udl.OUAdresse, udl.OUPostNr, udl.OUBy, udl.OULand, udl.OUEmail }.Select(t => t.Text).ToArray());
        }

        [Fact]
        public void KvitteringViserUdlejningenOgUdskriverDen()
        {
            string vognnr = Db.Vogn("Hobby 440", "Campingvogn");
            int telefon = Db.Kunde("Karen Kvist");
            Db.Lej(vognnr, telefon, new DateTime(2027, 9, 6), new DateTime(2027, 9, 16));
            // The id is read before the second rental exists, because a null id yields the latest
            // rental.
            int første = Convert.ToInt32(Db.Query("spKvittering", "@Udlejningid", null).Rows[0]["Udlejningid"]);
            DateTime start = new DateTime(2027, 9, 20);
            Db.Lej(vognnr, telefon, start, start.AddDays(10), 1, "Cykelholder", 1234.5m);

            PrintProjectHopg.Kvittering kvittering = new PrintProjectHopg.Kvittering();
            kvittering.Show();
            Ui.Pump(50);
            string tekst = Ui.Get<TextBox>(kvittering, "kvitTekst").Text;
            // The price text comes from the current culture's decimal formatting with two decimals
            // kept. Fortelt 1 shows as "Ja", and the 10-day span matches `AddDays(10)`.
            foreach (string del in new[] { "Karen Kvist", "5000 Odense C", vognnr + " Hobby 440", "5 kg", "Fortelt:      Ja", "Cykelholder", 1234.50m + " kr.",
                                           start.ToShortDateString() + " - " + start.AddDays(10).ToShortDateString() + " (10 dage)" })
                Assert.Contains(del, tekst);

            Ui.Get<TextBox>(kvittering, "kvitUdlejningsnr").Text = første.ToString();
            // Loading the first rental by number replaces the text: its own start date, and "Nej"
            // since it was made with fortelt 0.
            Ui.Call(kvittering, "kvitHent_Click", null, EventArgs.Empty);
            tekst = Ui.Get<TextBox>(kvittering, "kvitTekst").Text;
            Assert.Contains(new DateTime(2027, 9, 6).ToShortDateString(), tekst);
            Assert.Contains("Fortelt:      Nej", tekst);

            // Mono's PrintDocument.Print kræver en installeret printer (PageSettings.PaperSize), også med egen PrintController:
            // formens PrintPage tegner derfor på en bitmap.
            using (Bitmap side = new Bitmap(850, 1100))
            using (Graphics g = Graphics.FromImage(side))
            {
                // Margin bounds start at 100,100 inside an 850×1100 page.
                PrintPageEventArgs args = new PrintPageEventArgs(g, new Rectangle(100, 100, 650, 900), new Rectangle(0, 0, 850, 1100), new PageSettings());
                Ui.Call(kvittering, "printDocument_PrintPage", null, args);
                // The receipt must fit on a single page.
                Assert.False(args.HasMorePages);
                // A new bitmap is fully transparent, so any nonzero alpha along y=108, from x=100
                // to 399, shows text was drawn just inside the top-left margin.
                Assert.Contains(Enumerable.Range(0, 300), x => side.GetPixel(100 + x, 108).A != 0);
            }
        }

        [Fact]
        public void LukningSkjulerITrayOgHuskerSvaret()
        {
            // Answering "Yes" hides the window instead of closing it, and the form stays
            // undisposed.
            Assert.Equal(new[] { "Question" }, Ui.Answering(() => form1.Close(), "Yes"));
            Assert.False(form1.Visible);
            Assert.False(form1.IsDisposed);
            // This handler brings the hidden window back.
            Ui.Call(form1, "menuItem2_Click", null, EventArgs.Empty);
            Assert.True(form1.Visible);

            // The static saved-answer store is cleared in `finally` so later tests get the close
            // question again.
            FieldInfo gemte = typeof(Utils.MessageBoxExLib.MessageBoxExManager).GetField("SavedResponses", BindingFlags.NonPublic | BindingFlags.Static);
            Timer svar = new Timer { Interval = 50 };
            // `Ui.Answering` can't tick the "save response" box, so this timer checks it and
            // clicks "Yes" itself.
            svar.Tick += (s, e) =>
            {
                Form box = Application.OpenForms["MessageBoxEx"];
                if (box == null || !box.Visible) return;
                ((CheckBox)box.Controls["saveResponse"]).Checked = true;
                box.Controls.OfType<Button>().First(b => b.Text == "Yes").PerformClick();
            };
            try
            {
                svar.Start();
                form1.Close();
                svar.Stop();
                form1.Show();
                // With "Yes" saved, closing asks nothing and still hides the window.
                Assert.Empty(Ui.Answering(() => form1.Close(), "No"));
                Assert.False(form1.Visible);
                Assert.False(form1.IsDisposed);
            }
            finally
            {
                svar.Dispose();
                ((System.Collections.IDictionary)gemte.GetValue(null)).Clear();
            }
        }
    }
}
