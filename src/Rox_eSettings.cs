/*
 * Reads database settings once, in a static constructor, from a per-user registry key and exposes
 * them as static properties. DatabasePath starts at a fixed default, SQL is on unless the stored
 * flag is "0", and any failure while reading turns SQL off.
 */
using System;
using System.IO;

using Microsoft.Win32;
using System.Security;
using System.Data;

namespace Rox_eConfiguration
{
    public class Rox_eSettings
    {
        static public bool SQL
        {
            get;
            set;
        }
        static public string DatabasePath
        {
            get;
            private set;
        }
        static public string ConnectionStringSQL
        {
            get;
            private set;
        }
        static Rox_eSettings()
        {
            // Set before the try so a failed registry read still leaves a usable path.
            DatabasePath = @"C:\Rox-e";
            try
            {
                string result = null;
                string DbPath = AppDomain.CurrentDomain.BaseDirectory;
                RegistryKey regKey = Registry.CurrentUser.OpenSubKey(@"Software\VB and VBA Program Settings\Rox-e\Database");

                string sqlSetting = regKey.GetValue("SQL").ToString();

                SQL = true;
                if (sqlSetting == "0")
                    SQL = false;

                result = regKey.GetValue("Path").ToString();

                // An empty stored Path keeps the application's base directory.
                if(result != "") DbPath = result.Replace(@"\", @"\");

                DatabasePath = DbPath;

                ConnectionStringSQL = regKey.GetValue("ConnectionSQL").ToString();
                regKey.Close();
            }
            catch (Exception e)
            {
                // A missing key or value throws and lands here, so SQL is forced off.
                SQL = false;
                Console.WriteLine(e.Message);
            }
        }
    }
}
