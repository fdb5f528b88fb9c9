/*
 * Warns that a translator table change cancels the detector remote associations. Builder returns
 * null when no master detector has a slave module, so the caller gets a form only when there is
 * something to cancel. The list shows each association as the detector's name, number and
 * expander, then an arrow, then the module's name, number and expander.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using GalraDor.WirelEx_Fire.Extension.API;
using GalraDor.WirelEx_Fire.Extension.SystemMap;
using GalraDor.WirelEx_Fire.Extension.SystemMap.RemoteConfiguration;
using GalraDor.WirelEx_Fire.Localization;

namespace GalraDor.WirelEx_Fire.Pages.SystemConfiguration.RemoteConfiguration
{
	/// <summary>
	/// Tells that a change of the translator table cancels the detector remote associations,
	/// listing them; they are cleared when the dialog closes.
	/// </summary>
	public class RemoteViewCancelForm : Form
	{
		private readonly SagittariusSystem system;

		/// <summary>Null when the system has no association.</summary>
		public static RemoteViewCancelForm Builder(SagittariusSystem system)
		{
			// For example, three master detectors of which only one has a slave module still give
			// a form, which lists that single association.
			return system.MasterDetectors.Any(d => d.SlaveModule != null) ? new RemoteViewCancelForm(system) : null;
		}

		private RemoteViewCancelForm(SagittariusSystem system)
		{
			this.system = system;
			PageLayout.SetUpWindow(this, OEMInfo.ProgramName, Width, Height);
			Label message = new Label { Text = Messages.DetectorRemoteMessage_CancelAllRememberToProgram, Dock = DockStyle.Top, Height = 40 };
			ListBox associations = new ListBox { Dock = DockStyle.Fill };
			foreach (MasterDetector detector in system.MasterDetectors.Where(d => d.SlaveModule != null))
			{
				associations.Items.Add(string.Format("{0} #{1} ({2}) -> {3} #{4} ({5})",
					ChildDeviceUtils.GetData(detector.Device).Name, detector.DeviceNumber, detector.ExpanderNumber,
					ChildDeviceUtils.GetData(detector.SlaveModule.Device).Name, detector.SlaveModule.DeviceNumber, detector.SlaveModule.ExpanderNumber));
			}
			Button ok = new Button { Text = "OK", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
			Controls.Add(associations);
			Controls.Add(message);
			Controls.Add(ok);
			AcceptButton = ok;
		}

		protected override void OnFormClosed(FormClosedEventArgs e)
		{
			// Runs however the window closes, whether by OK or by the close box, so the
			// associations are cleared even when OK is not pressed.
			system.ClearAssociations();
			base.OnFormClosed(e);
		}
	}
}
