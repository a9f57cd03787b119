using System;
using System.Windows.Forms;
using System.Xml;



namespace HovedOpgave
{
    class ConfigReaderWriter
    {
        string connStr;

        //Return the sorce of the connectionstring
        #region ReturnConfigValue
        public string ReturnConfigValue()
        {
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load(AppDomain.CurrentDomain.BaseDirectory + "App.config");

            XmlNode node = doc.SelectSingleNode("configuration/appSettings");
            foreach (XmlNode n in node.ChildNodes)
            {
                ListViewItem i = new ListViewItem();
                connStr = n.Attributes["value"].Value.ToString();
                string key = n.Attributes["key"].Value.ToString();
                i.Text = key;
                i.Text = connStr;
                i.SubItems.Add(connStr);
            }
            return connStr;
        }
        #endregion

        //updatad config key
        #region updatekey
        public void UpdateKey(string strKey, string newValue)
        {
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load(AppDomain.CurrentDomain.BaseDirectory + "App.config");

            XmlNode node = doc.SelectSingleNode("configuration/appSettings");
            foreach (XmlNode n in node)
            {
                if (n.Attributes["key"].Value == strKey)
                    n.Attributes["value"].Value = newValue;
            }
            doc.Save(AppDomain.CurrentDomain.BaseDirectory + "App.config");
            doc.Save(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile);
        }
        #endregion
    }
}
