/*
 * Configures the debug tabs after the designer has built them. The three data-set panels are bound
 * to the runtime, history and system sets from DataManager. The four trace panels each get a
 * category filter. Clear empties only the trace panels.
 */
using System.Windows.Forms;
using GalraDor.Sagittarius.RS232Protocol;
using GalraDor.WirelEx_Fire.Data;
using GalraDor.WirelEx_Fire.Data.Managers;

namespace GalraDor.WirelEx_Fire.Pages
{
    public partial class DebugPanel : UserControl
    {
        public DebugPanel()
        {
            InitializeComponent();

            RuntimeDataPanel.DataSource = DataManager.RuntimeDataSet;

            RuntimeDataTracePanel.CategoryFilter = "RuntimeData";
            RuntimeErrorTracePanel.CategoryFilter = "RuntimeError";

            HistoryDataPanel.DataSource = DataManager.HistoryDataSet;
            SystemDataPanel.DataSource = DataManager.SystemDataSet;

            SerialPortActivityTracePanel.CategoryFilter = SerialLink.TRACE_CATEGORY;
            InterfaceEventsTracePanel.CategoryFilter = TraceCategories.InterfaceEvents;
        }

        /// <summary>
        /// The data-set panels keep their bound sets.
        /// </summary>
        public void Clear()
        {
            RuntimeDataTracePanel.Clear();
            RuntimeErrorTracePanel.Clear();
            SerialPortActivityTracePanel.Clear();
            InterfaceEventsTracePanel.Clear();
        }
    }
}
