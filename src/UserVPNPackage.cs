using System;
using System.IO;
using System.Windows.Forms;

namespace OpenVPNManager {
    /// <summary>
    /// Save, mange and process VPN user credentials.
    /// </summary>
    public class UserVPNPackage
    {
        /// <summary>
        /// Owner window for the error messages shown by the openvpn_cfg setter.
        /// </summary>
        private FrmGlobalStatus parent;
        /// <summary>
        /// Unique id for the package.
        /// </summary>
        public Int32 id;
        /// <summary>
        /// User package name. As set in the admin control panel.
        /// </summary>
        public String name;
        /// <summary>
        /// User expiration text. As entered by the admin or empty if unlimited. 
        /// </summary>
        public String expiration_text;
        /// <summary>
        /// Place holder for the expiration date as received by the server.
        /// </summary>
        public String expiration_date;
        /// <summary>
        /// Current date to be displayed in the status bar.
        /// </summary>
        public DateTime today;
        /// <summary>
        /// Csv of allowed PPTP ip adressess/servers.
        /// </summary>
        public String ip_list_pptp;
        /// <summary>
        /// Csv of allowed L2TP ip adressess/servers.
        /// </summary>
        public String ip_list_l2tp;
        /// <summary>
        /// Csv of allowed SSTP ip adressess/servers.
        /// </summary>
        public String ip_list_sstp;
        /// <summary>
        /// Csv of allowed Openvpn ip adressess/servers.
        /// </summary>
        public String ip_list_openvpn;
        /// <summary>
        /// Number of simultanious connections allowed for this package.
        /// </summary>
        public String connections;
        /// <summary>
        /// VPN type, ex PPTP, L2TP, SSTP etc.
        /// </summary>
        public String type;
        /// <summary>
        /// VPN type name like PPTP, L2TP etc. 
        /// </summary>
        public String type_name;
        /// <summary>
        /// Setter for the OpenVpn configuration file.
        /// Writes the config to the VPN openvpn config file and to the backup file.
        /// </summary>
        public String openvpn_cfg {
            // Write-only: the text goes straight to disk and is not kept in this object.
            set {
                try {
                    StreamWriter sw;
                    // CreateText creates the file or truncates an existing one, so the old config
                    // is replaced, not appended to; a null value leaves it empty.
                    sw = File.CreateText(UserSettings.vpnconfig);
                    sw.Write(value);
                    sw.Close();

                }
                catch(Exception e) {
                    // The exception stops here, so the setter never throws to its caller; this
                    // message is the only sign of failure.
                    RTLMessageBox.Show(parent, "Cannot write "+Properties.Resources.OPENVPN_CFG+":" + Environment.NewLine+e.Message,
                        MessageBoxIcon.Error);
                }
                // Kept in its own try so the backup is still written when the active config write
                // fails; each failed file gets its own message.
                try {
                    StreamWriter sw;
                    sw = File.CreateText(UserSettings.vpnbackconfig);
                    sw.Write(value);
                    sw.Close();

                }
                catch(Exception e) {
                    RTLMessageBox.Show(parent, "Cannot write " + Properties.Resources.OPENVPN_CFG_BACKUP + ":" + Environment.NewLine + e.Message,
                        MessageBoxIcon.Error);
                }
            }
        }
        /// <summary>
        /// Constructor.
        /// Sets the form to be able to bring it upfront in case of error messages.
        /// </summary>
        /// <param name="_form"></param>
        public UserVPNPackage(FrmGlobalStatus _form) {
            parent = _form;
        }
        
    }
}
