/*
 * Reads and writes a Windows INI file through the kernel32 private-profile API. Only the path is
 * stored, so every read, write and listing goes straight to the API and nothing is cached. Results
 * arrive as ANSI bytes in fixed 1024-byte buffers, and ParseBuffer splits them at zero bytes into
 * strings. Section objects are light handles that send reads, writes and key listing back through
 * the owning IniFile by section name.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.Text;

namespace TestNodeConsole
{
    /// <summary>
    /// Create a New INI file to store or load data
    /// </summary>
    public class IniFile
    {
        private readonly string path;
    
        [DllImport("kernel32")]
        private static extern long WritePrivateProfileString(string section, string key, string val, string filePath);

        /// <summary>
        /// No CharSet is given, so strings marshal as ANSI, which is why results are read into byte
        /// arrays and decoded as ASCII.
        /// </summary>
        [DllImport("kernel32")]
        private static extern int GetPrivateProfileString(string section, string key, string def, Byte[] retVal, int size, string filePath);



        /// <summary>
        /// INIFile Constructor.
        /// </summary>
        public IniFile(string INIPath)
        {
            path = INIPath;
        }

        /// <summary>
        /// Returns a new handle on each access without checking that the section exists; reads from
        /// a missing section just fall back to the default.
        /// </summary>
        public Section this[string sectionName]
        {
            get { return new Section(this, sectionName); }
        }

        /// <summary>
        /// Write Data to the INI File
        /// </summary>
        /// <param name="section">Section name</param>
        /// <param name="key">Key Name</param>
        /// <param name="value">Value Name</param>
        public void WriteValue(string section, string key, string value)
        {
            // An empty value is skipped, so the key keeps what it held; null is not equal to empty
            // and is still passed to the API.
            if (value != "")
            {
                WritePrivateProfileString(section, key, value, this.path);
            }
        }

        /// <summary>
        /// Read Data Value From the Ini File
        /// </summary>
        public string ReadValue(string section, string key, string defValue)
        {
            var temp = new byte[1024];
            // The result is the count of characters copied, without the terminator; a missing key
            // copies defValue, and longer values are cut to fit the buffer.
            var usedLength = GetPrivateProfileString(section, key, defValue, temp, temp.Length, path);
            if (usedLength < 1)
                return "";
            string result = ParseBuffer(temp, usedLength)[0];
            // cut of any comments -> start with '//' or '#'
            int index = result.IndexOf("//");
            if (index < 0)
                index = result.IndexOf("#");
            if (index < 0)
                return result;
            return result.Remove(index).TrimEnd();
        }

        public Section[] Sections
        {
            get
            {
                const int BUFFER_LENGTH = 1024;
                var temp = new byte[BUFFER_LENGTH];
                // With a null section the API fills the buffer with every section name, each
                // zero-terminated, cut at the buffer size.
                var maxLength = GetPrivateProfileString(null, null, null, temp, temp.Length, path);
                var sections = new List<Section>();
                foreach (string t in ParseBuffer(temp, maxLength))
                {
                    sections.Add(new Section(this, t));
                }
                return sections.ToArray();
            }
        }

        public string[] GetKeys(string section)
        {
            const int BUFFER_LENGTH = 1024;
            var temp = new byte[BUFFER_LENGTH];
            // A null key makes the API list every key name in the section as zero-terminated
            // strings.
            var size = GetPrivateProfileString(section, null, null, temp, temp.Length, path);
            return ParseBuffer(temp, size);
        }

        private static string[] ParseBuffer(byte[] buf, int length)
        {
            var strings = new List<string>();
            int p = 0;
            int q = 0;
            // Walks zero-terminated runs up to length and drops empty runs; for bytes a,0,b,0 with
            // length 4 it returns ["a","b"].
            while (p < length)
            {
                q = p;
                while (buf[q] != 0) q++;
                if (q > p)
                    strings.Add(System.Text.Encoding.ASCII.GetString(buf, p, q - p));
                p = q + 1;
            }
            return strings.ToArray();
        }

        public class Section
        {
            private readonly IniFile iniFile;
            private readonly string name;

            public Section(IniFile iniFile, string name)
            {
                this.iniFile = iniFile;
                this.name = name;
            }

            public string Name
            {
                get { return name; }
            }

            public string[] Keys
            {
                get { return iniFile.GetKeys(name); }
            }

            public string this[string key]
            {
                get { return iniFile.ReadValue(name, key,""); }
                set { iniFile.WriteValue(name, key, value); }
            }

            public override string ToString()
            {
                return name;
            }
        }
    }
}
