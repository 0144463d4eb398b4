/*
 * Reads and writes string values in one INI file through the Windows profile-string functions,
 * using the path given at construction for every call. Writes through the indexer go straight to
 * the file. Reads copy into a 256-character buffer, so longer values come back truncated.
 */
using System.Text;
using System.Runtime.InteropServices;

namespace ParameterAssistant
{
    public class IniFile
    {
        /// <summary> 
        /// kernel32.dllのP/Invoke。 
        /// </summary> 
        [DllImport("kernel32.dll")]
        private static extern int GetPrivateProfileString(string lpApplicationName, string lpKeyName, string lpDefault, System.Text.StringBuilder lpReturnedstring, int nSize, string lpFileName);

        [DllImport("kernel32.dll")]
        private static extern int WritePrivateProfileString(string lpApplicationName, string lpKeyName, string lpstring, string lpFileName);

        private string filePath;

        //コンストラクタ
        public IniFile(string filePath)
        {
            this.filePath = filePath;
        }

        /// <summary> 
        /// INIファイルのgetter/setter実装。 
        /// </summary> 
        /// <param name="section">セクション名</param> 
        /// <param name="key">キー名</param> 
        public string this[string section, string key]
        {
            set
            {
                // Each assignment writes immediately, since this object caches no values.
                WritePrivateProfileString(section, key, value, filePath);
            }
            get
            {
                // A missing section or key reads as an empty string here; GetValue lets the caller
                // choose a different default.
                StringBuilder sb = new StringBuilder(256);
                GetPrivateProfileString(section, key, string.Empty, sb, sb.Capacity, filePath);
                return sb.ToString();
            }
        }

        /// <summary>
        /// INIファイルよりstring型の値を取得する
        /// </summary>
        /// <param name="section">セクション名</param>
        /// <param name="key">キー名</param>
        /// <param name="defaultvalue">キーがとれなかった場合に返す初期値</param>
        /// <returns>キー値(string型)</returns>
        public string GetValue(string section, string key, string defaultvalue)
        {
            StringBuilder sb = new StringBuilder(256);

            // defaultvalue is what comes back when the section or key is absent from the file.
            GetPrivateProfileString(section, key, defaultvalue, sb, sb.Capacity, filePath);

            return sb.ToString();
        }

    }
}
