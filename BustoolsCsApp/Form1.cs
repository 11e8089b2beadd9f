/*
 * Main window: it picks default choices, registers itself with RtTests and runs RtTests.Init when
 * Init is clicked.
 */
using System;
using System.Windows.Forms;

namespace BustoolsCsApp
{
    public partial class Form1 : Form
    {
        public Form1()
        {
            InitializeComponent();

            // DropDownList boxes start with no selection (index -1), so each box gets its first
            // item.
            cbDeviceNum.SelectedIndex = 0;
            cbBmChannel.SelectedIndex = 0;
            cbRt1Channel.SelectedIndex = 0;
            cbRt2Channel.SelectedIndex = 0;
            cbBcChannel.SelectedIndex = 0;

            RtTests.mainForm = this;
        }

        private void btnInit_Click(object sender, EventArgs e)
        {
            RtTests.Init();
        }
    }
}
