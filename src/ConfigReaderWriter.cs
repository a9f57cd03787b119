/*
 * Reads and rewrites appSettings entries in the App.config file in the application's base
 * directory, loading the XML afresh on every call. ReturnConfigValue gives back one setting's
 * value, and UpdateKey changes the entries whose key matches and saves the document.
 */
using System;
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
            // Every child overwrites connStr, so with several entries the value of the last one is
            // returned; with no children the method returns whatever connStr held before, which is
            // null on first use.
            foreach (XmlNode n in node.ChildNodes)
            {
                connStr = n.Attributes["value"].Value;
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
            // The same document is also written to the running configuration file, so both copies
            // carry the new value.
            doc.Save(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile);
        }
        #endregion
    }
}
