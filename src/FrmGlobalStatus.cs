using System.Windows.Forms;

namespace OpenVPNManager {
    /// <summary>
    /// The program's status window. Owner of the error messages of the user's VPN package.
    /// </summary>
    public class FrmGlobalStatus : Form
    {
    }
}
