/*
 * Tests the settings window against a real settings file. Each test gets a fresh temporary
 * directory, made current so that the relative settings file name lands there. save fills a window
 * and clicks its button. The facts then check what happens with no file, check the written XML,
 * and check that a new window reloads every value.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using Xunit;

namespace WindowsFormsApplication1
{
    public class Form1Tests : IDisposable
    {
        private readonly string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

        public Form1Tests()
        {
            Directory.CreateDirectory(dir);
            Directory.SetCurrentDirectory(dir);
        }

        public void Dispose()
        {
            // The current directory is moved off dir first, since Windows will not delete a
            // directory that a process is using as its current one.
            Directory.SetCurrentDirectory(Path.GetTempPath());
            Directory.Delete(dir, true);
        }

        // fills a window as a user would and presses its save button
        private static void save()
        {
            using (Form1 form = new Form1())
            {
                // Show makes the button visible, which PerformClick needs before it raises Click.
                form.Show();
                // The constructor has already loaded any existing file, so these values replace
                // it. VLC stays unchecked, so USE_VLC is expected as 0 while the VLC path is still
                // saved.
                form.text_ipAddr = "127.0.0.1";
                form.numeric_Port = 8080;
                form.numeric_ServPort = 65535;
                form.text_user = "camuser";
                form.text_pass = "パス word";
                form.text_adminUser = "admin";
                form.text_adminPass = "adminpw";
                form.checkBox_useProxy = true;
                form.applicationPath_to_VLC = "C:\\VLC\\";
                form.Controls.OfType<Button>().Single().PerformClick();
            }
        }

        [Fact]
        public void StartsEmptyWithoutSettingsFile()
        {
            using (Form1 form = new Form1())
            {
                Assert.Same(form, Form1.F1Instance);
                Assert.Equal("", form.ipAddr);
                Assert.Equal("", form.camuser);
                Assert.Equal(0, form.port);
                Assert.False(form.useProxy);
            }
            // Only reading settings must not create the file.
            Assert.False(File.Exists(constClass.SETTING_FILENAME));
        }

        [Fact]
        public void SaveWritesSettingsFile()
        {
            save();
            XmlDocument xmldoc = new XmlDocument();
            xmldoc.Load(constClass.SETTING_FILENAME);
            XmlNode setting = xmldoc.DocumentElement;
            Assert.Equal("127.0.0.1", setting["DIST_IP1"].InnerText);
            Assert.Equal("8080", setting["DIST_PORT1"].InnerText);
            Assert.Equal("65535", setting["SERV_PORT1"].InnerText);
            Assert.Equal("1", setting["USE_PROXY1"].InnerText);
            Assert.Equal("0", setting["USE_VLC"].InnerText);
            string text = File.ReadAllText(constClass.SETTING_FILENAME);
            // Credentials must not appear verbatim in the file, yet the next test expects them
            // read back unchanged, including the non-ASCII password.
            foreach (string credential in new[] { "camuser", "パス word", "admin", "adminpw" })
                Assert.DoesNotContain(credential, text);
        }

        [Fact]
        public void StartAgainLoadsSavedSettings()
        {
            save();
            using (Form1 form = new Form1())
            {
                Assert.Equal("127.0.0.1", form.ipAddr);
                Assert.Equal(8080, form.port);
                Assert.Equal(65535, form.serverPort);
                Assert.Equal("camuser", form.camuser);
                Assert.Equal("パス word", form.campass);
                Assert.Equal("admin", form.adminuser);
                Assert.Equal("adminpw", form.adminpass);
                Assert.True(form.useProxy);
                Assert.False(form.useVLC);
                Assert.Equal("C:\\VLC\\", form.applicationPath_to_VLC);
            }
        }
    }
}
