/*
 * Edits an application .config XML file in place: each ChangeConfigInfo overload loads the file,
 * finds the first add element whose key or name matches case-insensitively, overwrites one
 * attribute and saves to the same path. The three-argument overload, which the installer calls,
 * sets the appSettings entry appInfo to the version string, the connection string named SQLCE, and
 * MainForm to a type name chosen by that version string.
 */
using System;
using System.Linq;
using System.Xml;

namespace Zalvovik.PelmeRia.DataCollection.DataBaseSetup
{
    public class ConfigFileManager
    {
        public ConfigFileManager()
        {
        }

		public string ConfigFileName
		{
			get;
			set;
		}

        public void ChangeConfigInfo(string configFileName,string node,string appSettingNode,string value)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(configFileName);
            // node is an XPath expression passed to SelectNodes; if no element matches,
            // FirstOrDefault returns null and setting the value throws NullReferenceException
            // before anything is saved.
            XmlNode xmlNode = (from XmlNode p in doc.SelectNodes(node)
                               where p.Attributes["key"].Value.ToUpper() == appSettingNode.ToUpper()
                               select p).FirstOrDefault();
            xmlNode.Attributes["value"].Value = value;
            // Save overwrites the file that was loaded, so that file must not be read-only.
            doc.Save(configFileName);
        }

        public void ChangeConfigInfo(string configFileName, string versionString, string connectionString)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(configFileName);
            // appInfo receives the version string exactly as passed, e.g. "ptdw" from the
            // installer.
            XmlNode xmlNode = (from XmlNode p in doc.SelectNodes("configuration/appSettings/add")
                               where p.Attributes["key"].Value.ToUpper() == "appInfo".ToUpper()
                               select p).FirstOrDefault();
            xmlNode.Attributes["value"].Value = versionString;

            xmlNode = (from XmlNode p in doc.SelectNodes("configuration/connectionStrings/add")
                               where p.Attributes["name"].Value.ToUpper() == "SQLCE".ToUpper()
                               select p).FirstOrDefault();
            xmlNode.Attributes["connectionString"].Value = connectionString;

            string mainFormValue = "";
            // "ptdw" or "jd", in any case, picks an assembly-qualified "Type, Assembly" name; any
            // other string leaves MainForm set to an empty string.
            switch (versionString.ToUpper())
            {
                case "PTDW":
                    mainFormValue = "Zalvovik.PelmeRia.DataCollection.MainForm.SjcjMainForm, Zalvovik.PelmeRia.DataCollection.MainForm";
                    break;
                case "JD":
                    mainFormValue = "Zalvovik.PelmeRia.DataCollection.MainForm.SgbxMainForm, Zalvovik.PelmeRia.DataCollection.MainForm";
                    break;
            }

            xmlNode = (from XmlNode p in doc.SelectNodes("configuration/appSettings/add")
                               where p.Attributes["key"].Value.ToUpper() == "MainForm".ToUpper()
                               select p).FirstOrDefault();
            xmlNode.Attributes["value"].Value = mainFormValue;

            doc.Save(configFileName);
        }
    }
}
