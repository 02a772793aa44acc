/*
 * Keeps the serial port, baud rate, user and password as shared static strings, loaded from and
 * saved to the "Config" section of Config.ini through the Win32 profile functions. ReadIni fills
 * the fields and WriteIni saves them, and each one silently ignores any exception.
 */
using System.Text;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace App
{
    class Pub
    {
        /// <summary>
        /// Built from the executable's folder, so the file is found no matter what the working
        /// directory is.
        /// </summary>
        public static string IniFilePath = System.Windows.Forms.Application.StartupPath + @"\Config.ini";

        public static string Port;
        public static string BaudRate;

        public static string gUser = "BF";
        public static string gPwd = "Password";

        [DllImport("kernel32.dll")]
        public static extern long WritePrivateProfileString(string section, string key, string value, string filepath);

        [DllImport("kernel32.dll")]
        public static extern int GetPrivateProfileString(string section, string key, string def, StringBuilder returnvalue, int buffersize, string filepath);
        //读ini 写ini
        public static void ReadIni()
        {
            try
            {
                // One 1024-character buffer is reused, and each call overwrites it, so longer
                // values are cut off.
                StringBuilder temp = new StringBuilder(1024);
                GetPrivateProfileString("Config", "Port",  "", temp, 1024, IniFilePath);
                Port = temp.ToString();

                GetPrivateProfileString("Config", "BaudRate", "", temp, 1024, IniFilePath);
                BaudRate = temp.ToString();

                // The current value is passed as the default, so a missing key keeps "BF", or
                // whatever was loaded before.
                GetPrivateProfileString("Config", "gUser", gUser, temp, 1024, IniFilePath);
                gUser = temp.ToString();
                GetPrivateProfileString("Config", "gPwd", gPwd, temp, 1024, IniFilePath);
                gPwd = temp.ToString();
            }
            catch { }

        }
        public static void WriteIni()
        {
            try
            {
                // If Port is still null, for example when WriteIni runs before ReadIni, Win32
                // deletes the key instead of writing it.
                WritePrivateProfileString("Config", "Port", Port, IniFilePath);
                WritePrivateProfileString("Config", "BaudRate", BaudRate, IniFilePath);
                WritePrivateProfileString("Config", "gUser", gUser, IniFilePath);
                WritePrivateProfileString("Config", "gPwd", gPwd, IniFilePath);

            }
            catch { }
        }
    }
}
