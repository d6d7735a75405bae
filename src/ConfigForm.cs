using System;
using System.Windows.Forms;

namespace wechatSaver
{
    /// <summary>
    /// Settings page that StartForm shows while no save folder is stored: the folder and the version.
    /// </summary>
    public partial class ConfigForm : Form
    {
        public ConfigForm()
        {
            InitializeComponent();
            txb_savedir.Text = TotalConfig.mainDir;
            lbl_version.Text = "版本：" + TotalConfig.thisversion;
        }

        private void btn_savedir_Click(object sender, EventArgs e)
        {
            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                TotalConfig.mainDir = folderBrowserDialog1.SelectedPath;
                txb_savedir.Text = TotalConfig.mainDir;
            }
        }
    }
}
