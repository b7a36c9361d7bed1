using System.Runtime.InteropServices;

namespace LoadConfig
{
    /// <summary>
    /// Reads the settings that Main_Form shows on the Cấu hình tab.
    /// </summary>
    public class Load_Config
    {
        /// <summary>
        /// The version text of the runtime the program runs on.
        /// </summary>
        public string Dotnet()
        {
            return RuntimeInformation.FrameworkDescription;
        }

        /// <summary>
        /// config.sys holds its lines as they are, so each line is handed back unchanged.
        /// </summary>
        public string unlock_config(string line)
        {
            return line;
        }
    }
}
