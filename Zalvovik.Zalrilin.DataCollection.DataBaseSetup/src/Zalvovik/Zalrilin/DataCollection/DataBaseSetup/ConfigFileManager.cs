/*
 * Edits an XML configuration file in place. Each method loads the whole file, finds an add element
 * whose key or name attribute matches regardless of case, overwrites one attribute, and saves the
 * file over itself.
 */
using System;
using System.Linq;
using System.Xml;

namespace Zalvovik.Zalrilin.DataCollection.DataBaseSetup
{
  public  class ConfigFileManager
    {
        public string ConfigFileName { get; set; }

        public void ChangeConfigInfo(string configFileName, string node, string appSettingNode, string value)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(configFileName);

            // FirstOrDefault returns null when nothing matches, and the next line then throws. A
            // candidate node without a key attribute throws inside the lambda.
            var appSetting = doc.SelectNodes(node).Cast<XmlNode>().FirstOrDefault(p => p.Attributes["key"].Value.ToUpper() == appSettingNode.ToUpper());
            appSetting.Attributes["value"].Value = value;

            doc.Save(configFileName);

        }

        public void ChangeConfigInfo(string configFileName, string versionString, string connectionString)
        {
            System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
            doc.Load(configFileName);

            var appSetting = doc.SelectNodes("configuration/appSettings/add").Cast<XmlNode>().FirstOrDefault(p => p.Attributes["key"].Value.ToUpper() == "appInfo".ToUpper());
            appSetting.Attributes["value"].Value = versionString;

            // Both edits are made before one Save. If either lookup fails, the file on disk is
            // left unchanged.
            var connectionstring = doc.SelectNodes("configuration/connectionStrings/add").Cast<XmlNode>().FirstOrDefault(p => p.Attributes["name"].Value.ToUpper() == "OLEDB".ToUpper());
            connectionstring.Attributes["connectionString"].Value = connectionString;

            doc.Save(configFileName);

        }


    }
}
