using System.Linq;
using System.Xml;

namespace Zalvovik.PelmeRia.DataCollection.DataBaseSetup
{
    /// <summary>
    /// Edits the installed .config XML in place. These methods do not read the ConfigFileName
    /// property.
    /// </summary>
    public class ConfigFileManager
    {
        public string ConfigFileName { get; set; }

        public ConfigFileManager()
        {
                
        }

        /// <summary>
        /// 改变配置文件中的信息
        /// </summary>
        /// <param name="configFileName">配置文件名</param>
        /// <param name="node">节点名字</param>
        /// <param name="appSettingNode">节点名字</param>
        /// <param name="value">修改值</param>
        public void ChangeConfigInfo(string configFileName, string node, string appSettingNode, string value)
        {
            var xmlDoc = new XmlDocument();
            xmlDoc.Load(configFileName);

            // node is an XPath expression, and the key is matched case-insensitively. If no
            // element matches, FirstOrDefault returns null and a NullReferenceException is thrown
            // before Save, leaving the file unchanged.
            xmlDoc.SelectNodes(node).Cast<XmlNode>().FirstOrDefault(p => p.Attributes["key"].Value.ToUpper() == appSettingNode.ToUpper()).Attributes["value"].Value = value;
            xmlDoc.Save(configFileName);
        }

        /// <summary>
        /// 改变配置文件中的信息
        /// </summary>
        /// <param name="configFileName">配置文件名</param>
        /// <param name="versionString">appInfo名</param>
        /// <param name="connectionString">connectionString名</param>
        public void ChangeConfigInfo(string configFileName, string versionString, string connectionString)
        {
            var xmlDoc = new XmlDocument();
            xmlDoc.Load(configFileName);

            // The appSettings "appInfo" and "MainForm" entries and the connectionStrings "SQLCE" entry must already
            // exist, and each add element must carry a key or name attribute. Otherwise an
            // exception is thrown and nothing is saved.
            xmlDoc.SelectNodes("configuration/appSettings/add").Cast<XmlNode>().FirstOrDefault(p => p.Attributes["key"].Value.ToUpper() == "appInfo".ToUpper()).Attributes["value"].Value = versionString;
            xmlDoc.SelectNodes("configuration/connectionStrings/add").Cast<XmlNode>().FirstOrDefault(p => p.Attributes["name"].Value.ToUpper() == "SQLCE".ToUpper()).Attributes["connectionString"].Value = connectionString;
            // 主窗体：PTDW、JD 以外的版本为空
            string mainFormValue = "";
            switch (versionString.ToUpper())
            {
                case "PTDW":
                    mainFormValue = "Zalvovik.PelmeRia.DataCollection.MainForm.SjcjMainForm, Zalvovik.PelmeRia.DataCollection.MainForm";
                    break;
                case "JD":
                    mainFormValue = "Zalvovik.PelmeRia.DataCollection.MainForm.SgbxMainForm, Zalvovik.PelmeRia.DataCollection.MainForm";
                    break;
            }
            xmlDoc.SelectNodes("configuration/appSettings/add").Cast<XmlNode>().FirstOrDefault(p => p.Attributes["key"].Value.ToUpper() == "MainForm".ToUpper()).Attributes["value"].Value = mainFormValue;
            xmlDoc.Save(configFileName);
        }
    }
}
