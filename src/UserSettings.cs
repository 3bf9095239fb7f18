using System;
using System.IO;
using System.Windows.Forms;

namespace OpenVPNManager {
    /// <summary>
    /// Settings of the program.
    /// </summary>
    public static class UserSettings
    {
        /// <summary>
        /// Path of the OpenVPN config file. Beside the program.
        /// </summary>
        public static String vpnconfig = Path.Combine(Application.StartupPath, "config.ovpn");
        /// <summary>
        /// Path of the backup of the OpenVPN config file. Beside the program.
        /// </summary>
        public static String vpnbackconfig = Path.Combine(Application.StartupPath, "config.ovpn.bak");
    }
}
