/*
 * Checks that setting openvpn_cfg writes the same text to both the config and backup paths, and
 * that when one path cannot be written, another form opens and the other file is still written.
 * Each test uses its own temp folder, set into the shared static UserSettings paths.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace OpenVPNManager.Tests {
    /// <summary>
    /// Tests of the openvpn_cfg setter. All in one class, since they change UserSettings.
    /// </summary>
    public class UserVPNPackageTests
    {
        const String cfg = "client\ndev tun\n";

        public UserVPNPackageTests() {
            // xUnit builds a new instance for each test, so each test gets its own random folder.
            String dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            UserSettings.vpnconfig = Path.Combine(dir, "config.ovpn");
            UserSettings.vpnbackconfig = Path.Combine(dir, "config.ovpn.bak");
        }

        [Fact]
        public void SetterReplacesBothFiles() {
            // Old text longer than cfg shows the files are fully replaced, with no leftover tail.
            File.WriteAllText(UserSettings.vpnconfig, "an old config longer than the new one");
            File.WriteAllText(UserSettings.vpnbackconfig, "an old config longer than the new one");
            new UserVPNPackage(new FrmGlobalStatus()).openvpn_cfg = cfg;
            Assert.Equal(cfg, File.ReadAllText(UserSettings.vpnconfig));
            Assert.Equal(cfg, File.ReadAllText(UserSettings.vpnbackconfig));
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void UnwritableFileShowsErrorAndOtherIsWritten(Boolean config_blocked) {
            String blocked = config_blocked ? UserSettings.vpnconfig : UserSettings.vpnbackconfig;
            String other = config_blocked ? UserSettings.vpnbackconfig : UserSettings.vpnconfig;
            // A directory at the file's path makes writing that file fail.
            Directory.CreateDirectory(blocked);
            FrmGlobalStatus status = new FrmGlobalStatus();
            Form box = null;
            Timer timer = new Timer { Interval = 100 };
            // Keeps the last open form other than status in box and closes it. This Windows Forms
            // timer ticks only while this thread pumps messages.
            timer.Tick += (s, e) => {
                foreach (Form form in Application.OpenForms)
                    if (form != status) box = form;
                if (box != null) box.Close();
            };
            timer.Start();
            new UserVPNPackage(status).openvpn_cfg = cfg;
            timer.Stop();
            Assert.NotNull(box);
            Assert.Equal(cfg, File.ReadAllText(other));
        }
    }
}
