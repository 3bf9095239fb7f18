using System;
using System.Globalization;
using System.Windows.Forms;

namespace OpenVPNManager {
    /// <summary>
    /// Message box that reads right to left where its owner does.
    /// </summary>
    public static class RTLMessageBox
    {
        /// <summary>
        /// Shows a message box with an OK button and the product name as caption.
        /// Right to left when the owner is, or, without an owner control, when the UI culture is.
        /// </summary>
        /// <param name="owner">Window that owns the message box.</param>
        /// <param name="text">Message to show.</param>
        /// <param name="icon">Icon to show.</param>
        /// <returns>The button the user clicked.</returns>
        public static DialogResult Show(IWin32Window owner, String text, MessageBoxIcon icon) {
            Control control = owner as Control;
            Boolean rtl = control == null ? CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft
                : control.RightToLeft == RightToLeft.Yes;
            return MessageBox.Show(owner, text, Application.ProductName, MessageBoxButtons.OK, icon,
                MessageBoxDefaultButton.Button1, rtl ? MessageBoxOptions.RtlReading | MessageBoxOptions.RightAlign : 0);
        }
    }
}
