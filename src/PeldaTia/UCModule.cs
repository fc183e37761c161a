using System;
using System.Windows.Forms;

namespace PeldaTia
{
    /// <summary>
    /// The settings of one module (A, B or C). Its read and write buttons are handed on to the
    /// host through BtnRead and BtnWrite; the host does the Modbus work.
    /// </summary>
    public partial class UCModule : UserControl
    {
        public event EventHandler BtnRead;
        public event EventHandler BtnWrite;

        public UCModule()
        {
            InitializeComponent();
        }

        private void btnRead_Click(object sender, EventArgs e)
        {
            if (BtnRead != null)
                BtnRead(this, e);
        }

        private void btnWrite_Click(object sender, EventArgs e)
        {
            if (BtnWrite != null)
                BtnWrite(this, e);
        }
    }
}
