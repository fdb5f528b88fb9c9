using System.ComponentModel;
using System.Windows.Forms;
using GalraDor.WirelEx_Fire.Extension.ProtecMap;
using GalraDor.WirelEx_Fire.IO.RS232.Jobs;
using GalraDor.WirelEx_Fire.Localization;

namespace GalraDor.WirelEx_Fire.Pages.SystemCheckDebug
{
	/// <summary>
	/// System consistency check: reads the system from the unit on Settings.PortName in the
	/// background, then compares it with the project in the two grids and sums them up in the
	/// status view: error if any Stop, warning if any Warning or Unknown, else OK.
	/// </summary>
	public class SystemCheckForm : Form
	{
		private readonly BackgroundWorker reader = new BackgroundWorker();

		public SystemCheckForm()
		{
			PageLayout.SetUpWindow(this, Menus.Menu_SystemConsistencyCheck, 900, 640);

			StatusView = new UC_Check_Status { Dock = DockStyle.Top, Height = 60 };
			ExpandersView = new UC_Prj_Expanders_Vs_Sys_Expanders();
			ChildrenView = new UC_Prj_Children_Vs_Sys_Children();
			SplitContainer split = new SplitContainer { Dock = DockStyle.Fill, Orientation = Orientation.Horizontal, SplitterDistance = 150 };
			split.Panel1.Controls.Add(ExpandersView);
			split.Panel2.Controls.Add(ChildrenView);
			Controls.Add(split);
			Controls.Add(StatusView);

			reader.DoWork += (sender, e) => e.Result = UnitSession.Run(reader, api =>
			{
				ReadSystem = SystemProtec.Read(api, reader);
				api.EndPcSession(reader);
			});
			reader.RunWorkerCompleted += Reader_RunWorkerCompleted;
		}

		public UC_Check_Status StatusView { get; private set; }

		/// <summary>The system read from the unit, once read.</summary>
		public SystemProtec ReadSystem { get; private set; }

		public UC_Prj_Expanders_Vs_Sys_Expanders ExpandersView { get; private set; }

		public UC_Prj_Children_Vs_Sys_Children ChildrenView { get; private set; }

		/// <summary>True while the unit is being read.</summary>
		public bool IsReading
		{
			get { return reader.IsBusy; }
		}

		/// <summary>Fills the grids from what was read and sets the status from their counts.</summary>
		public void ShowResult(SystemProtec read)
		{
			ExpandersView.LoadData(read, true);
			ChildrenView.LoadData(read);
			if (ExpandersView.StopCount + ChildrenView.StopCount > 0)
				StatusView.SetCheckStatus(Enum_CheckStatus.Error);
			else if (ExpandersView.WarningCount + ExpandersView.UnknownCount + ChildrenView.WarningCount + ChildrenView.UnknownCount > 0)
				StatusView.SetCheckStatus(Enum_CheckStatus.Warning);
			else
				StatusView.SetCheckStatus(Enum_CheckStatus.Ok);
		}

		protected override void OnLoad(System.EventArgs e)
		{
			base.OnLoad(e);
			reader.RunWorkerAsync();
		}

		private void Reader_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			string failure = e.Error != null ? e.Error.Message : (string)e.Result;
			if (failure != null)
			{
				MessageBox.Show(this, failure, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			ShowResult(ReadSystem);
		}
	}
}
