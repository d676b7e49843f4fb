using System.Drawing;
using System.Windows.Forms;

namespace WindowsFormsApplication1
{
    partial class Form1
    {
        private TextBox textBoxIpAddr = new TextBox(), textBoxUser = new TextBox(), textBoxPass = new TextBox(), textBoxAdminUser = new TextBox(), textBoxAdminPass = new TextBox();
        private NumericUpDown numericUpDownPort = new NumericUpDown(), numericUpDownServPort = new NumericUpDown();
        private CheckBox checkBoxUseProxy = new CheckBox(), checkBoxUseVLC = new CheckBox();
        private Button buttonSave = new Button();

        private void InitializeComponent()
        {
            string[] labels = { "IPアドレス", "ポート", "サーバーポート", "ユーザー名", "パスワード", "管理者ユーザー名", "管理者パスワード", "プロキシを使用", "VLCを使用" };
            Control[] controls = { textBoxIpAddr, numericUpDownPort, numericUpDownServPort, textBoxUser, textBoxPass, textBoxAdminUser, textBoxAdminPass, checkBoxUseProxy, checkBoxUseVLC };
            for (int i = 0; i < controls.Length; i++)
            {
                Label label = new Label();
                label.Text = labels[i];
                label.AutoSize = true;
                label.Location = new Point(12, 15 + 28 * i);
                controls[i].Location = new Point(140, 12 + 28 * i);
                controls[i].Width = 160;
                Controls.Add(label);
                Controls.Add(controls[i]);
            }
            numericUpDownPort.Maximum = numericUpDownServPort.Maximum = 65535;
            textBoxPass.UseSystemPasswordChar = textBoxAdminPass.UseSystemPasswordChar = true;
            buttonSave.Text = "保存";
            buttonSave.Location = new Point(225, 12 + 28 * controls.Length);
            buttonSave.Click += new System.EventHandler(buttonSave_Click);
            Controls.Add(buttonSave);
            ClientSize = new Size(312, 50 + 28 * controls.Length);
            Text = "Form1";
        }
    }
}
