/*
 * Orders ListView rows by the text of one column. When both cells parse as Danish-culture decimals
 * they compare as numbers; otherwise, when both parse as Danish dates, they compare as dates;
 * otherwise as case-insensitive Danish text. Descending negates the result.
 */
using System;
using System.Collections;
using System.Globalization;
using System.Windows.Forms;

namespace HovedOpgave.Main
{
    /// <summary>
    /// Sortering af et ListView efter en kolonne.
    /// Tal sammenlignes som tal, datoer som datoer, ellers som tekst.
    /// </summary>
    class Sortering : IComparer
    {
        private int kolonne;
        private SortOrder orden;
        private static readonly CultureInfo dansk = new CultureInfo("da-DK");

        public Sortering(int column, SortOrder order)
        {
            kolonne = column;
            orden = order;
        }

        #region Compare
        public int Compare(object x, object y)
        {
            string a = Tekst((ListViewItem)x);
            string b = Tekst((ListViewItem)y);
            int resultat;
            decimal talA, talB;
            DateTime datoA, datoB;

            // A kind is used only when both cells parse as it: "9" and "10" compare as 9 < 10, but
            // "9" against "Bo" falls through to text comparison.
            if (decimal.TryParse(a, NumberStyles.Float, dansk, out talA) && decimal.TryParse(b, NumberStyles.Float, dansk, out talB))
                resultat = talA.CompareTo(talB);
            else if (DateTime.TryParse(a, dansk, DateTimeStyles.None, out datoA) && DateTime.TryParse(b, dansk, DateTimeStyles.None, out datoB))
                resultat = datoA.CompareTo(datoB);
            else
                resultat = String.Compare(a, b, true, dansk);

            return orden == SortOrder.Descending ? -resultat : resultat;
        }

        private string Tekst(ListViewItem item)
        {
            // A row with fewer subitems than the column index counts as an empty cell.
            return kolonne < item.SubItems.Count ? item.SubItems[kolonne].Text : "";
        }
        #endregion
    }
}
