/*
 * Fills the dialog in its Load handler. PeldaTia.GetDemoValues reads the chosen module's values
 * over Modbus into a DataSimulation. Each of its first no_reg entries then becomes one row of
 * register, designation, value and unit.
 */
using System;
using System.Windows.Forms;
using CyleTo;

namespace PeldaTia
{
    /// <summary>
    /// Shows the live values of one module ("A", "B" or "C") with their input registers, read once
    /// over the transport named "rtu" or "tcp" when the dialog opens.
    /// </summary>
    partial class FrmSimulation : Form
    {
        private PeldaTia peldatia;
        private ModbusRTU mbrtu;
        private ModbusTCP mbtcp;
        private string module;
        private string transport;

        public FrmSimulation(PeldaTia peldatia, ModbusRTU mbrtu, ModbusTCP mbtcp, string module, string transport)
        {
            InitializeComponent();
            this.peldatia = peldatia;
            this.mbrtu = mbrtu;
            this.mbtcp = mbtcp;
            this.module = module;
            this.transport = transport;
            this.Text = "Modbus Test Modul " + module;
        }

        private void FrmSimulation_Load(object sender, EventArgs e)
        {
            PeldaTia.DataSimulation dataSimulation = peldatia.GetDataSimulation();
            try
            {
                // Any transport other than "rtu" uses the TCP connection; both are passed by ref,
                // so the call can replace this form's instance.
                if (transport == "rtu")
                    peldatia.GetDemoValues(ref mbrtu, ref dataSimulation, module);
                else
                    peldatia.GetDemoValues(ref mbtcp, ref dataSimulation, module);
            }
            catch (Exception ex)
            {
                // On failure the list stays empty and the dialog still opens.
                MessageBox.Show("Keine Verbindung zum PeldaTia über Modbus.\n\n" + ex.Message, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // The register, designation, value and unit arrays must each hold at least no_reg
            // entries.
            for (int i = 0; i < dataSimulation.no_reg; i++)
            {
                lvValues.Items.Add(new ListViewItem(new string[] { dataSimulation.register[i], dataSimulation.designation[i],
                    Convert.ToString(dataSimulation.value[i]), dataSimulation.unit[i] }));
            }
        }
    }
}
