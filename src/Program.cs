using System;
using System.IO;

namespace OpenVPNManager {
    /// <summary>
    /// Start of the program.
    /// </summary>
    static class Program
    {
        /// <summary>
        /// Writes the OpenVPN configuration in the file named by the first argument to the config and backup files.
        /// </summary>
        [STAThread]
        static void Main(String[] args) {
            new UserVPNPackage(new FrmGlobalStatus()).openvpn_cfg = File.ReadAllText(args[0]);
        }
    }
}
