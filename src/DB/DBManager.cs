using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace HovedOpgave.DB
{
    /// <summary>
    /// DBManager henter data fra databasen gennem stored procedures.
    /// Parametre tages fra det valgte i Form1's lister.
    /// </summary>
    public class DBManager
    {
        private static DBManager instance;

        #region Instance
        //Den ene instans af DBManager
        public static DBManager Instance()
        {
            if (instance == null)
                instance = new DBManager();
            return instance;
        }
        #endregion

        #region ConnectionStringAsString
        //Connectionstringen fra App.config (læses hver gang, så en ny virker med det samme)
        public string ConnectionStringAsString()
        {
            return new ConfigReaderWriter().ReturnConfigValue();
        }
        #endregion

        #region Hjælpere
        //Form1 med listerne
        private Form1 Menu()
        {
            return (Form1)Application.OpenForms["Form1"];
        }

        //Kør en procedure, evt. med en parameter, og fyld et DataSet med svaret
        private DataSet KørProcedure(string procedure, string parameter = null, SqlDbType type = SqlDbType.Int, object værdi = null)
        {
            DataSet ds = new DataSet();
            SqlConnection con = new SqlConnection(ConnectionStringAsString());
            SqlCommand cmd = new SqlCommand(procedure, con);
            cmd.CommandType = CommandType.StoredProcedure;
            if (parameter != null)
                cmd.Parameters.Add(parameter, type).Value = værdi;

            SqlDataAdapter da = new SqlDataAdapter(cmd);
            da.Fill(ds);
            con.Close();
            return ds;
        }
        #endregion

        #region Kunder
        //Den valgte kundes udlejninger (kunderView)
        public DataSet KKundeView()
        {
            return KørProcedure("spKundeUdlejninger", "@TelefonNr", SqlDbType.Int, Menu().kunderView.SelectedItems[0].SubItems[0].Text);
        }

        //Den kunde der er dobbeltklikket på: kunderView (Oversigter) eller listView2 (Kalender)
        public DataSet HentKunde()
        {
            ListView liste = Menu().kunderView.Visible ? Menu().kunderView : Menu().listView2;
            return KørProcedure("spVisKunde", "@TelefonNr", SqlDbType.Int, liste.SelectedItems[0].SubItems[0].Text);
        }

        public DataSet KundeView()
        {
            return KørProcedure("spVisKunder");
        }

        //Slet de valgte kunder, deres udlejninger slettes med
        public void SletKunde()
        {
            foreach (ListViewItem item in Menu().kunderView.SelectedItems)
                KørProcedure("spSletKunde", "@TelefonNr", SqlDbType.Int, item.SubItems[0].Text);
        }

        public DataSet VisKundeStatistik()
        {
            return KørProcedure("spVisKundeStatistik");
        }
        #endregion

        #region Vogne
        //Den valgte vogn (VogneView)
        public DataSet HentVogn()
        {
            return KørProcedure("spHentVogn", "@VognId", SqlDbType.VarChar, Menu().VogneView.SelectedItems[0].SubItems[0].Text);
        }

        public DataSet HentAlleVogn()
        {
            return KørProcedure("spVisVogne");
        }

        public DataSet VogneView()
        {
            return HentAlleVogn();
        }

        public DataSet HentAlleVogne()
        {
            return KørProcedure("spHentAlleVogne");
        }

        //Vogne der ikke er udlejet i dag
        public DataSet LedigeVogne()
        {
            return KørProcedure("spLedigeVogne");
        }

        //Slet de valgte vogne, deres udlejninger slettes med
        public void SletVogn()
        {
            foreach (ListViewItem item in Menu().VogneView.SelectedItems)
                KørProcedure("spSletVogn", "@VognId", SqlDbType.VarChar, item.SubItems[0].Text);
        }

        public DataSet VisVogneStatistik()
        {
            return KørProcedure("spVisVogneStatistik");
        }
        #endregion

        #region Udlejninger
        public DataSet UdlejetView()
        {
            return KørProcedure("spUdlejetView");
        }

        public DataSet UdlejningerView()
        {
            return KørProcedure("spUdlejningerView");
        }

        public DataSet HentBetalinger()
        {
            return KørProcedure("spHentBetalinger");
        }

        //Marker de valgte udlejninger som betalt (betalingView)
        public void SetUdlejningBetalt()
        {
            foreach (ListViewItem item in Menu().betalingView.SelectedItems)
                KørProcedure("spSetUdlejningBetalt", "@Udlejningid", SqlDbType.Int, item.SubItems[0].Text);
        }
        #endregion

        #region Priser
        public DataSet HentGasPris()
        {
            return KørProcedure("spHentGasPris");
        }

        //Slet de valgte gasstørrelser (gasPrisView)
        public void SletGas()
        {
            foreach (ListViewItem item in Menu().gasPrisView.SelectedItems)
                KørProcedure("spSletGas", "@GasKg", SqlDbType.Int, item.SubItems[0].Text);
        }

        public DataSet VisUdlejningsPriser()
        {
            return KørProcedure("spVisUdlejningsPriser");
        }
        #endregion
    }
}
