/*
 * Tests the edit forms Vogn, Kunde, GasPris, UdlejningsPris and SogForm, which are opened from
 * Form1's context menus and list double-clicks, against the database reached through the Db
 * helper. Each test opens a form by invoking a menu handler, fills its text boxes and calls the
 * save handler directly. It then checks the row Form1's list shows afterwards, and sometimes the
 * database row too. Names and numbers are built with Db.Næste, so new rows get their own keys.
 * Tests that change rows other tests use, such as gas size 47 and February's prices, restore them
 * in a finally block. Dispose closes every form a test left open.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using HovedOpgave.GUI;
using Xunit;

namespace HovedOpgave.Tests
{
    // Oversigter og Priser: Vogn, Kunde, GasPris, UdlejningsPris og SogForm åbnet fra Form1's lister og menuer.
    [Collection("ui")]
    public class OversigterTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new class instance for each test, so each test gets its own Form1.
        /// </summary>
        readonly Form1 form1 = Ui.OpenForm1();

        public void Dispose() { Ui.CloseAll(); }

        /// <summary>
        /// Finds an open form by its Name. It gives null when no such form is open, and the cast
        /// throws if the form has another type.
        /// </summary>
        static T Åben<T>(string navn) where T : Form { return (T)Application.OpenForms[navn]; }

        /// <summary>
        /// Calls the save handler with a null sender, as the forms are never shown on screen.
        /// </summary>
        static void Gem(Form form) { Ui.Call(form, "GemButton_Click", null, EventArgs.Empty); }

        static ListViewItem Række(ListView list, string tekst)
        {
            // Matches on the first column only. It gives null when nothing matches and throws if
            // two rows match.
            return list.Items.Cast<ListViewItem>().SingleOrDefault(i => i.Text == tekst);
        }

        [Fact]
        public void VognOprettesOgListesOgEnVistVognÆndres()
        {
            Ui.Fane(form1, "tabPage2");
            string vognnr = "O" + Db.Næste();

            // Ui.Klik takes the menu item's name and the handler to run; the MouseClick handler is
            // given null event args.
            Ui.Klik(form1, "opretNyStrip", "vogneStrip_MouseClick", null, null);
            Vogn vogn = Åben<Vogn>("Vogn");
            Assert.Equal("", vogn.vVognnr.Text);
            vogn.vVognnr.Text = vognnr; vogn.vVogntype.Text = "Campingvogn"; vogn.vType.Text = "Hobby 400";
            vogn.vPersoner.Text = "4"; vogn.vVægt.Text = "800"; vogn.vTotalvægt.Text = "1100"; vogn.vIndretning.Text = "Dobbeltseng";
            // Only vAlder is left empty here. Saving must show exactly this one message and add no
            // row, and filling vAlder then lets the same form save.
            Assert.Equal(new[] { "Nogle felter er ikke udfyldt!" }, Ui.Answering(() => Gem(vogn), "OK"));
            Assert.Null(Række(form1.VogneView, vognnr));
            vogn.vAlder.Text = "3";
            Gem(vogn);
            // In VogneView, SubItems[1] holds the type and SubItems[2] the age, as the later check
            // shows.
            Assert.Equal("Hobby 400", Række(form1.VogneView, vognnr).SubItems[1].Text);

            Række(form1.VogneView, vognnr).Selected = true;
            Ui.Call(form1, "VogneView_DoubleClick", form1.VogneView, EventArgs.Empty);
            vogn = Åben<Vogn>("Vogn");
            // Double-clicking the selected row reopens Vogn with all eight fields filled in this
            // order.
            Assert.Equal(new[] { vognnr, "Campingvogn", "Hobby 400", "3", "4", "800", "1100", "Dobbeltseng" },
                         new[] { vogn.vVognnr, vogn.vVogntype, vogn.vType, vogn.vAlder, vogn.vPersoner, vogn.vVægt, vogn.vTotalvægt, vogn.vIndretning }.Select(t => t.Text));
            vogn.vAlder.Text = "5";
            Gem(vogn);
            Assert.Equal("5", Række(form1.VogneView, vognnr).SubItems[2].Text);
            // Indretning is not a list column, so the saved value is checked through spHentVogn.
            Assert.Equal("Dobbeltseng", Db.Query("spHentVogn", "@VognId", vognnr).Rows[0]["Indretning"]);
        }

        [Fact]
        public void KundeOprettesOgEnVistKundeÆndresMedSineUdlejninger()
        {
            Ui.Fane(form1, "tabPage2");
            // An eight-digit phone number, e.g. Næste 17 gives "40000017". kunderView uses it as
            // the row text.
            string ny = (40000000 + Db.Næste()).ToString();
            Ui.Klik(form1, "opretKundeItem", "kundeStrip_Click", null, EventArgs.Empty);
            Kunde kunde = Åben<Kunde>("Kunde");
            kunde.KTelefon.Text = ny; kunde.KNavn.Text = "Ny Kunde"; kunde.Kadr.Text = "Gade 3"; kunde.KPostnr.Text = "8200";
            kunde.Kby.Text = "Aarhus N"; kunde.Kland.Text = "Danmark";
            Gem(kunde);
            Assert.Equal("Ny Kunde", Række(form1.kunderView, ny).SubItems[1].Text);

            string vognnr = Db.Vogn("Kunde Vogn");
            int telefon = Db.Kunde("Gammel Kunde");
            Db.Lej(vognnr, telefon, new DateTime(2027, 8, 2), new DateTime(2027, 8, 9));
            // The test relies on leaving tabPage2 and coming back to make kunderView list the
            // customer created directly in the database.
            Ui.Fane(form1, "tabPage1");
            Ui.Fane(form1, "tabPage2");
            Række(form1.kunderView, telefon.ToString()).Selected = true;
            Ui.Call(form1, "kunderView_MouseDoubleClick", form1.kunderView, null);
            kunde = Åben<Kunde>("Kunde");
            Assert.Equal(new[] { "Gammel Kunde", "Odense C" }, new[] { kunde.KNavn.Text, kunde.Kby.Text });
            // The customer's rentals fill kKundeView with vehicle number, then type.
            Assert.Equal(new[] { vognnr, "Kunde Vogn" }, new[] { kunde.kKundeView.Items[0].Text, kunde.kKundeView.Items[0].SubItems[1].Text });

            kunde.KNavn.Text = "Ændret Kunde";
            // Saving an existing customer asks for confirmation. The message is answered with Yes,
            // and its text carries the new name and a line break.
            var beskeder = Ui.Answering(() => Gem(kunde), "Yes");
            Assert.Equal("Ændret Kunde Vil blive gemt\nVil du fortsætte ?", beskeder.Single());
            Assert.Equal("Ændret Kunde", Række(form1.kunderView, telefon.ToString()).SubItems[1].Text);
        }

        [Fact]
        public void NyGasStørrelseTilføjesOgDensPrisÆndres()
        {
            Ui.Fane(form1, "tabPage1");
            Ui.Klik(form1, "gasTilføjNyItem", "gasPrisStrip_Click", null, EventArgs.Empty);
            GasPris gas = Åben<GasPris>("GasPris");
            // A new gas size starts with both boxes empty. Opening an existing size later makes
            // the kg box read-only, so only the price can change.
            Assert.Equal(new[] { "", "" }, new[] { gas.gasKgTextBox.Text, gas.gasPrisTextBox.Text });
            gas.gasKgTextBox.Text = "47";
            gas.gasPrisTextBox.Text = "310";
            try
            {
                Gem(gas);
                Assert.Equal(310m, decimal.Parse(Række(form1.gasPrisView, "47").SubItems[1].Text));

                Række(form1.gasPrisView, "47").Selected = true;
                Ui.Klik(form1, "gasAendrePriserItem", "gasPrisStrip_Click", null, EventArgs.Empty);
                gas = Åben<GasPris>("GasPris");
                Assert.Equal("47", gas.gasKgTextBox.Text);
                Assert.True(gas.gasKgTextBox.ReadOnly);
                gas.gasPrisTextBox.Text = "99";
                Gem(gas);
                Assert.Equal(99m, decimal.Parse(Række(form1.gasPrisView, "47").SubItems[1].Text));
            }
            finally
            {
                // Removes size 47 whether the test passed or not, so a later run can add it again.
                Db.Exec("spSletGas", "@GasKg", 47);
            }
        }

        [Fact]
        public void EnMånedsPriserÆndres()
        {
            Ui.Fane(form1, "tabPage1");
            // Snapshot of the February row: the month, then four prices, in the same order as the
            // five boxes checked below.
            string[] før = Række(form1.udlejningPrisView, "Februar").SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).ToArray();
            Række(form1.udlejningPrisView, "Februar").Selected = true;
            Ui.Klik(form1, "UdlejningAendrePriserItem", "udlejningsPrisStrip_Click", null, EventArgs.Empty);
            UdlejningsPris pris = Åben<UdlejningsPris>("UdlejningsPris");
            Assert.Equal(før, new[] { pris.udlPrisMånedBox, pris.udlPrisCVprUgeBox, pris.udlPrisCVprDagBox, pris.udlPrisTeltPrUgeBox, pris.udlPrisTeltPrDagBox }.Select(t => t.Text));
            pris.udlPrisCVprUgeBox.Text = "2100"; pris.udlPrisCVprDagBox.Text = "350";
            pris.udlPrisTeltPrUgeBox.Text = "1600"; pris.udlPrisTeltPrDagBox.Text = "250";
            try
            {
                Gem(pris);
                Assert.Equal(new[] { 2100m, 350m, 1600m, 250m },
                             Række(form1.udlejningPrisView, "Februar").SubItems.Cast<ListViewItem.ListViewSubItem>().Skip(1).Select(s => decimal.Parse(s.Text)));
            }
            finally
            {
                // Writes the snapshot's four prices back, parsed from the row's text.
                Db.Exec("spUpdateUdlejningsPris", "@Måned", "Februar", "@CampingvognUge", decimal.Parse(før[1]), "@CampingvognDag", decimal.Parse(før[2]),
                        "@TeltvognUge", decimal.Parse(før[3]), "@TeltvognDag", decimal.Parse(før[4]));
            }
        }

        [Fact]
        public void SøgIHverListeMarkererFundneOgSigerTilNårIntetFindes()
        {
            // Each search text has its own suffix, so a search finds at most the row created here,
            // and ingen matches nothing.
            string type = "Søgevogn " + Db.Næste(), navn = "Søge Kunde " + Db.Næste(), ingen = "ingen sådan " + Db.Næste();
            int telefon = Db.Kunde(navn);
            Db.Lej(Db.Vogn(type), telefon, new DateTime(2027, 8, 2), new DateTime(2027, 8, 9));
            Ui.Fane(form1, "tabPage2");
            Ui.Fane(form1, "tabPage8");
            Ui.Get<TextBox>(form1, "SletResTlf").Text = telefon.ToString();
            Ui.Call(form1, "button4_Click", null, EventArgs.Empty);

            // Each entry holds the search menu item, its handler, the list to search and the text
            // to find. The vehicle type is lowercased, so that match only holds ignoring case.
            var lister = new[] {
                Tuple.Create("sogStripMenuItem", "vogneStrip_MouseClick", form1.VogneView, type.ToLower()),
                Tuple.Create("sogKundeStripMenuItem", "kundeStrip_Click", form1.kunderView, navn),
                Tuple.Create("sogBetalStripMenuItem", "betalingStrip_Click", form1.betalingView, navn),
                Tuple.Create("sogUdlejningerStripMenuItem1", "contextMenuStrip2_MouseClick", form1.listView12, navn) };
            foreach (var l in lister)
            {
                ListView list = l.Item3;
                // Selecting the first row beforehand makes the search move the selection. Single
                // then demands exactly one selected row.
                if (list.Items.Count > 0)
                    list.Items[0].Selected = true;
                // Handlers whose name ends in MouseClick get null args, the others get
                // EventArgs.Empty.
                Ui.Klik(form1, l.Item1, l.Item2, null, l.Item2.EndsWith("MouseClick") ? null : EventArgs.Empty);
                SogForm søg = Åben<SogForm>("SogForm");
                Ui.Get<TextBox>(søg, "sogTextBox").Text = l.Item4;
                Ui.Call(søg, "sogButton_Click", null, EventArgs.Empty);
                ListViewItem fundet = list.SelectedItems.Cast<ListViewItem>().Single();
                Assert.Contains(fundet.SubItems.Cast<ListViewItem.ListViewSubItem>(), s => s.Text.Equals(l.Item4, StringComparison.CurrentCultureIgnoreCase));

                Ui.Get<TextBox>(søg, "sogTextBox").Text = ingen;
                Assert.Equal(new[] { "Ingen fundet med \"" + ingen + "\"" },
                             Ui.Answering(() => Ui.Call(søg, "sogButton_Click", null, EventArgs.Empty), "OK"));
                // Disposing the search form makes the next pass find a new SogForm by name.
                søg.Dispose();
            }
        }
    }
}
