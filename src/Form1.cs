/*
 * Holds the settings window. The constructor builds the controls and loads saved values through
 * xmlClass, and the save button writes them back to the same file. Each setting has a write-only
 * property that fills its control and a read-only one that reads it back, so loading and saving go
 * through these pairs rather than through the controls directly.
 */
using System;
using System.Windows.Forms;

namespace WindowsFormsApplication1
{
    public partial class Form1 : Form
    {
        public static Form1 F1Instance;
        public string applicationPath_to_VLC = "";

        public Form1()
        {
            // The controls must exist before F1Instance is published and readSetting fills them.
            InitializeComponent();
            F1Instance = this;
            new xmlClass().readSetting(constClass.SETTING_FILENAME);
        }

        // readSetting sets the controls, writeSetting reads them
        public string text_ipAddr { set { textBoxIpAddr.Text = value; } }
        public string ipAddr { get { return textBoxIpAddr.Text; } }
        public string text_user { set { textBoxUser.Text = value; } }
        public string camuser { get { return textBoxUser.Text; } }
        public string text_pass { set { textBoxPass.Text = value; } }
        public string campass { get { return textBoxPass.Text; } }
        public string text_adminUser { set { textBoxAdminUser.Text = value; } }
        public string adminuser { get { return textBoxAdminUser.Text; } }
        public string text_adminPass { set { textBoxAdminPass.Text = value; } }
        public string adminpass { get { return textBoxAdminPass.Text; } }
        /// <summary>
        /// NumericUpDown.Value rejects values outside Minimum and Maximum (0 to 65535 here), so
        /// these setters throw on an out-of-range port, while the getters cast the decimal to int.
        /// </summary>
        public decimal numeric_Port { set { numericUpDownPort.Value = value; } }
        public int port { get { return (int)numericUpDownPort.Value; } }
        public decimal numeric_ServPort { set { numericUpDownServPort.Value = value; } }
        public int serverPort { get { return (int)numericUpDownServPort.Value; } }
        public bool checkBox_useProxy { set { checkBoxUseProxy.Checked = value; } }
        public bool useProxy { get { return checkBoxUseProxy.Checked; } }
        public bool checkBox_useVLC { set { checkBoxUseVLC.Checked = value; } }
        public bool useVLC { get { return checkBoxUseVLC.Checked; } }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            new xmlClass().writeSetting(constClass.SETTING_FILENAME);
        }
    }
}
