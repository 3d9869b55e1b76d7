/*
 * Loads the remoting setup named in the app settings, then blocks on console input so the
 * configured remoting services stay hosted.
 */
using System;
using System.Runtime.Remoting;
using System.Configuration;
namespace Zalvovik.PelmeRia.DataCollection.LsnrCmd
{
    class Program
    {
        static void Main(string[] args)
        {            
            string path = ConfigurationManager.AppSettings["RemotingConfigurationFile"];
            RemotingConfiguration.Configure(path, false);
            Console.WriteLine("Press any key to exit......");
            // Returning from Main would end the process and its remoting channels, so this blocks
            // until a line is entered.
            Console.ReadLine();
        }
    }
}
