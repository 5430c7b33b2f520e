/*
 * Reads INI files through the Win32 GetPrivateProfileString call. Section names and key names are
 * each fetched as one null-separated block into a preallocated space-filled string, split on null
 * characters, and the trailing pieces are dropped. Single values are read into a 1024-character
 * buffer. GetAllIniSettings combines the three readers to walk every section and key, echoing each
 * to the console.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;

namespace ExportUI.Extensions
{
    public class CsIniExtensions
    {
        [DllImport("KERNEL32.DLL", EntryPoint = "GetPrivateProfileStringW", CharSet = CharSet.Unicode, ExactSpelling = true, SetLastError = true)]
        private static extern int GetPrivateProfileString(String lpAppName, String lpKeyName, String lpDefault, String lpReturnString, int nSize, String lpFilename);

        [DllImport("KERNEL32.DLL", EntryPoint = "WritePrivateProfileStringW", CharSet = CharSet.Unicode, ExactSpelling = true, SetLastError = true)]
        private static extern int WritePrivateProfileString(String lpAppName, String lpKeyName, String lpString, String lpFilename);

        /// <summary>
        /// Returns only the values, in section order and then key order; section and key names are
        /// printed but not kept.
        /// </summary>
        public static List<String> GetAllIniSettings(String iniFile)
        {
            List<String> categories = GetCategories(iniFile);
            List<String> allSettings = new List<string>();
            foreach (String category in categories)
            {
                Console.WriteLine(category);
                foreach (String key in GetKeys(iniFile, category))
                {
                    var value = GetIniFileString(iniFile, category, key, null);
                    allSettings.Add(value);
                    Console.WriteLine(" " + key + "\t" + value);
                }
            }

            return allSettings;
        }

        public static List<String> GetKeys(String iniFile, String category)
        {
            String returnString = new String(' ', 32768);
            // Passing a null key makes the API write every key name in the section instead of one
            // value.
            GetPrivateProfileString(category, null, null, returnString, 32768, iniFile);
            List<String> result = new List<string>(Regex.Split(returnString, "\0"));
            // The API writes "a\0b\0\0" over the space-filled buffer, so splitting gives "a", "b",
            // an empty string and the untouched run of spaces; removing the last two leaves just
            // the names.
            result.RemoveRange(result.Count - 2, 2);
            return result;
        }

        public static List<String> GetCategories(String iniFile)
        {
            String returnString = new String(' ', 65536);
            // A null section makes the API list every section name, in the same null-separated
            // form as the keys.
            GetPrivateProfileString(null, null, null, returnString, 65536, iniFile);
            List<String> result = new List<string>(Regex.Split(returnString, "\0"));
            result.RemoveRange(result.Count - 2, 2);
            return result;
        }

        public static String GetIniFileString(String iniFile, String category, String key, String defaultValue)
        {
            String returnString = new String(' ', 1024);
            // The API puts defaultValue in the buffer when the key is absent; text ends at the
            // first null, which the split below finds.
            GetPrivateProfileString(category, key, defaultValue, returnString, 1024, iniFile);
            return Regex.Split(returnString, "\0")[0];
        }
    }
}
