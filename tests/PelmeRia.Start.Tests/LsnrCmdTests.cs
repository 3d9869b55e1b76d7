// LsnrCmd (015) serving the PelmeRia services from its shipped remoting config, reached as the Loader
// reaches it with Remoting=true: the URI from the shipped Loader remoting config, through ServiceAccess.
using System;
using System.Data;
using System.Data.SqlServerCe;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.Runtime.Remoting;
using System.Threading;
using System.Xml;
using Xunit;
using Zalvovik.PelmeRia.DataCollection.DatabaseUpdate;
using Zalvovik.PelmeRia.DataCollection.IService;
using Zalvovik.PelmeRia.DataCollection.ServiceFactory;

namespace PelmeRia.Start.Tests
{
    public class LsnrCmdTests
    {
        private static string Bin
        {
            get { return AppDomain.CurrentDomain.BaseDirectory; }
        }

        /// <summary>The value of an appSettings key in the Loader's remoting config.</summary>
        private static string RemotingSetting(string key)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(Path.Combine(Bin, "Zalvovik.PelmeRia.DataCollection.Loader.Remoting.config"));
            return doc.SelectSingleNode("configuration/appSettings/add[@key='" + key + "']/@value").Value;
        }

        [Fact]
        public void LsnrCmdServesTheUserServiceOverTcp()
        {
            // LsnrCmd's services open zennomex.sdf beside it; where none is installed, one is made
            // from the shipped scripts by DatabaseUpdate (this test's config names the same file).
            string database = Path.Combine(Bin, "zennomex.sdf");
            bool made = !File.Exists(database);
            if (made)
            {
                new SqlCeEngine("Data Source=" + database).CreateDatabase();
                AppDomain.CurrentDomain.SetData("DataDirectory", Bin);
                Environment.CurrentDirectory = Bin;
                string message;
                new DatabaseUpdate().UpdateDataBase(out message);
            }
            ProcessStartInfo start = new ProcessStartInfo("mono", "Zalvovik.PelmeRia.DataCollection.LsnrCmd.exe")
            {
                WorkingDirectory = Bin,
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true
            };
            using (Process host = Process.Start(start))
            {
                try
                {
                    // The host prints its prompt once the channel listens.
                    Assert.Equal("Press any key to exit......", host.StandardOutput.ReadLine());
                    Assert.Equal("true", RemotingSetting("Remoting"));

                    IUserService service = ServiceAccess.CreateObject<IUserService>(true, RemotingSetting("UserService"));
                    DataSet operatorDataSet;

                    Assert.True(RemotingServices.IsTransparentProxy(service));
                    Assert.True(service.CheckLogin("Admin", "admin", out operatorDataSet));
                    Assert.Equal("管理员", operatorDataSet.Tables[0].Rows[0]["NAME"]);
                }
                finally
                {
                    host.StandardInput.WriteLine();
                    if (!host.WaitForExit(10000))
                    {
                        host.Kill();
                    }
                    if (made)
                    {
                        File.Delete(database);
                    }
                }
            }
        }
    }
}
