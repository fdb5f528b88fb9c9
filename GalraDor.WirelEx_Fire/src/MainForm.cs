/*
 * Builds the main window and shares the serial port between two background workers: a RuntimeJob
 * that follows the unit while connected and a ProgrammingJob that programs or clears one device.
 * Both report through ProgressChanged and RunWorkerCompleted handlers that update the status label
 * and show failures in message boxes. RefreshTools runs after every job start and completion, so
 * the items that use the port are enabled only while neither job is busy. Projects load through
 * SagittariusSystem.Instance, whose SystemLoaded and SystemCleared events refresh the Links page
 * and the Tools items.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using GalraDor.WirelEx_Fire.Data.Managers;
using GalraDor.WirelEx_Fire.Extension.SystemMap;
using GalraDor.WirelEx_Fire.InterfaceEvents;
using GalraDor.WirelEx_Fire.IO.RS232.Jobs;
using GalraDor.WirelEx_Fire.IO.RS232.Jobs.Runtime;
using GalraDor.WirelEx_Fire.Localization;
using GalraDor.WirelEx_Fire.Pages;
using GalraDor.WirelEx_Fire.Pages.SystemCheckDebug;
using GalraDor.WirelEx_Fire.Pages.SystemConfiguration;
using GalraDor.WirelEx_Fire.Pages.SystemConfiguration.RemoteConfiguration;

namespace GalraDor.WirelEx_Fire
{
	/// <summary>
	/// Main window: File menu, one tab per page, status bar.
	/// </summary>
	public class MainForm : Form
	{
		/// <summary>
		/// Opened in OnLoad rather than here; null means the window starts with no project.
		/// </summary>
		private readonly string startProject;
		/// <summary>
		/// Each field keeps the last job started; IsConnecting and IsProgramming read IsBusy, so a
		/// finished job left here counts as free.
		/// </summary>
		private RuntimeJob runtimeJob;
		private ProgrammingJob programmingJob;

		public MainForm(string projectPath = null)
		{
			startProject = projectPath;
			DataManager.FollowSystem();
			Name = "MainForm";
			Text = Messages.Title_New;
			Width = 900;
			Height = 600;

			MenuStrip menu = new MenuStrip();
			ToolStripMenuItem file = new ToolStripMenuItem("File");
			file.DropDownItems.Add("Open project...", null, OpenProject_Click);
			file.DropDownItems.Add("Exit", null, (sender, e) => Close());
			menu.Items.Add(file);
			ToolStripMenuItem connection = new ToolStripMenuItem("Connection");
			ConnectMenuItem = (ToolStripMenuItem)connection.DropDownItems.Add("Connect", null, (sender, e) => Connect());
			DisconnectMenuItem = (ToolStripMenuItem)connection.DropDownItems.Add("Disconnect", null, (sender, e) => Disconnect());
			// Disconnect starts disabled; Connect and RuntimeJob_RunWorkerCompleted swap the two
			// items.
			DisconnectMenuItem.Enabled = false;
			menu.Items.Add(connection);
			ToolStripMenuItem tools = new ToolStripMenuItem("Tools");
			RemoteAssociationsMenuItem = (ToolStripMenuItem)tools.DropDownItems.Add(Menus.Menu_DetectorRemoteAssociations, null,
				(sender, e) => { using (RemoteAssociationsForm form = new RemoteAssociationsForm()) form.ShowDialog(this); });
			TranslatorTableMenuItem = (ToolStripMenuItem)tools.DropDownItems.Add("Translator table...", null,
				(sender, e) => { using (TranslatorTableForm form = new TranslatorTableForm()) form.ShowDialog(this); });
			SystemCheckMenuItem = (ToolStripMenuItem)tools.DropDownItems.Add(Menus.Menu_SystemConsistencyCheck, null,
				(sender, e) => { using (SystemCheckForm form = new SystemCheckForm()) form.ShowDialog(this); });
			menu.Items.Add(tools);

			Pages = new TabControl { Dock = DockStyle.Fill };
			SystemPanel = new SystemPanel { Dock = DockStyle.Fill };
			// Program and Clear share RunProgramming for the selected device; the flag picks
			// clearing.
			SystemPanel.ProgramMenuItem.Click += (sender, e) => RunProgramming(SystemPanel.SelectedDevice, false);
			SystemPanel.ClearMenuItem.Click += (sender, e) => RunProgramming(SystemPanel.SelectedDevice, true);
			AddPage("System", SystemPanel);
			EventsPanel = new EventsPanel { Dock = DockStyle.Fill };
			AddPage("Events", EventsPanel);
			LinksPanel = new LinksQualityPanel { Dock = DockStyle.Fill };
			AddPage("Links", LinksPanel);
			// Clearing is routed to the same handler as loading; both subscriptions are removed in
			// Dispose so the static events stop referencing the form.
			SystemInterfaceEvents.SystemLoaded += System_Loaded;
			SystemInterfaceEvents.SystemCleared += System_Loaded;
			DebugPanel = new DebugPanel { Dock = DockStyle.Fill };
			AddPage("Debug", DebugPanel);

			// Must come after the menu items and SystemPanel exist, because RefreshTools sets
			// their Enabled state.
			System_Loaded(this, EventArgs.Empty);

			StatusStrip status = new StatusStrip();
			StatusLabel = new ToolStripStatusLabel(Messages.StatusBarMessage_NotConnected);
			status.Items.Add(StatusLabel);

			// Pages is added first, so it is docked last and its Fill takes only the space the
			// status strip and menu leave.
			Controls.Add(Pages);
			Controls.Add(status);
			Controls.Add(menu);
			MainMenuStrip = menu;
		}

		public TabControl Pages { get; private set; }

		public SystemPanel SystemPanel { get; private set; }

		public EventsPanel EventsPanel { get; private set; }

		public DebugPanel DebugPanel { get; private set; }

		public LinksQualityPanel LinksPanel { get; private set; }

		public ToolStripMenuItem ConnectMenuItem { get; private set; }

		public ToolStripMenuItem DisconnectMenuItem { get; private set; }

		public ToolStripMenuItem RemoteAssociationsMenuItem { get; private set; }

		public ToolStripMenuItem TranslatorTableMenuItem { get; private set; }

		public ToolStripMenuItem SystemCheckMenuItem { get; private set; }

		/// <summary>
		/// Connects to the unit on Settings.PortName and follows its events until Disconnect.
		/// </summary>
		public void Connect()
		{
			// RefreshTools below sets Connect again from IsConnecting, which is true once
			// RunWorkerAsync has started the worker.
			ConnectMenuItem.Enabled = false;
			DisconnectMenuItem.Enabled = true;
			runtimeJob = new RuntimeJob();
			runtimeJob.ProgressChanged += RuntimeJob_ProgressChanged;
			runtimeJob.RunWorkerCompleted += RuntimeJob_RunWorkerCompleted;
			runtimeJob.RunWorkerAsync();
			RefreshTools();
		}

		public void Disconnect()
		{
			// Only requests cancellation; the menus are restored in RuntimeJob_RunWorkerCompleted
			// when the worker actually ends. The field is null before the first Connect.
			if (runtimeJob != null)
			{
				runtimeJob.CancelAsync();
			}
		}

		/// <summary>
		/// Programs a device with the project, or clears it, showing the progress in the status bar
		/// and a failure in a message box.
		/// </summary>
		public void RunProgramming(NetworkDevice device, bool clear)
		{
			// RefreshTools disables Program and Clear while either job is busy, which keeps two
			// jobs from sharing the port.
			programmingJob = new ProgrammingJob(device, clear);
			// The lambda captures clear, so at 40 percent the label shows the clear or program
			// menu text followed by 40%.
			programmingJob.ProgressChanged += (sender, e) => StatusLabel.Text = string.Format("{0} {1}%",
				clear ? Menus.Menu_ClearDevice : Menus.Menu_ProgramDevice, e.ProgressPercentage);
			programmingJob.RunWorkerCompleted += ProgrammingJob_RunWorkerCompleted;
			programmingJob.RunWorkerAsync();
			RefreshTools();
		}

		/// <summary>True while a device is being programmed or cleared.</summary>
		public bool IsProgramming
		{
			get { return programmingJob != null && programmingJob.IsBusy; }
		}

		private void ProgrammingJob_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			ProgrammingJob job = (ProgrammingJob)sender;
			// A job fails either by throwing (e.Error) or by returning a message as Result; a null
			// Result means success.
			string failure = e.Error != null ? e.Error.Message : (string)e.Result;
			if (failure == null)
			{
				// Apply runs only when the job neither threw nor returned a message.
				job.Apply();
			}
			// On success, clearing leaves the not-connected text while programming shows the
			// completion message.
			StatusLabel.Text = failure ?? (job.IsClearing ? Messages.StatusBarMessage_NotConnected : RS232_Messages.Message_DeviceProgrammingCompleted);
			// IsBusy is already false inside RunWorkerCompleted, so this re-enables the port
			// items.
			RefreshTools();
			if (failure != null)
			{
				MessageBox.Show(this, failure, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>True while the connection runs.</summary>
		public bool IsConnecting
		{
			get { return runtimeJob != null && runtimeJob.IsBusy; }
		}

		private void RuntimeJob_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			// ProgressPercentage doubles as a channel: the MESSAGE value marks a warning shown
			// modally, any other value carries status text in UserState.
			if (e.ProgressPercentage == RuntimeJob.MESSAGE)
			{
				MessageBox.Show(this, (string)e.UserState, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			else
			{
				StatusLabel.Text = (string)e.UserState;
			}
		}

		private void RuntimeJob_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			ConnectMenuItem.Enabled = true;
			DisconnectMenuItem.Enabled = false;
			RefreshTools();
			string failure = e.Error != null ? e.Error.Message : (string)e.Result;
			// A failed connection leaves its message in the status bar as well.
			StatusLabel.Text = failure ?? Messages.StatusBarMessage_NotConnected;
			if (failure != null)
			{
				MessageBox.Show(this, failure, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		protected override void OnFormClosing(FormClosingEventArgs e)
		{
			// The form does not wait for the worker to end before closing.
			Disconnect();
			base.OnFormClosing(e);
		}

		public ToolStripStatusLabel StatusLabel { get; private set; }

		/// <summary>Loads a project file; a file that is not a project is refused with a message.</summary>
		public bool OpenProject(string path)
		{
			try
			{
				// Only a missing file and invalid data are caught here; any other exception
				// reaches the caller.
				SagittariusSystem.Instance.Load(path);
			}
			catch (FileNotFoundException)
			{
				MessageBox.Show(this, Messages.Message_NotExistentFile, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
			catch (InvalidDataException)
			{
				MessageBox.Show(this, Messages.Message_InvalidFileFormat, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
			// The title becomes the file name only after a successful load.
			Text = Path.GetFileName(path);
			return true;
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			if (startProject != null)
			{
				// The result is ignored because a refused file has already been reported in a
				// message box.
				OpenProject(startProject);
			}
		}

		/// <summary>Follows a loaded or cleared system: the Links tab and the Tools items.</summary>
		private void System_Loaded(object source, EventArgs args)
		{
			LinksPanel.RefreshPage();
			RefreshTools();
		}

		/// <summary>
		/// The Tools items need a loaded system; the check, Connect and the device menu also need
		/// the port free.
		/// </summary>
		private void RefreshTools()
		{
			// Connection and programming use the same port, so either one busy blocks the other
			// and the check.
			bool portFree = !IsConnecting && !IsProgramming;
			RemoteAssociationsMenuItem.Enabled = SagittariusSystem.Instance.IsLoaded;
			// The translator table needs a translator, not merely a loaded system.
			TranslatorTableMenuItem.Enabled = SagittariusSystem.Instance.Translator != null;
			SystemCheckMenuItem.Enabled = SagittariusSystem.Instance.IsLoaded && portFree;
			ConnectMenuItem.Enabled = portFree;
			SystemPanel.ProgramMenuItem.Enabled = portFree;
			SystemPanel.ClearMenuItem.Enabled = portFree;
		}

		protected override void Dispose(bool disposing)
		{
			// Detached before base disposal so a later load or clear no longer reaches this form.
			SystemInterfaceEvents.SystemLoaded -= System_Loaded;
			SystemInterfaceEvents.SystemCleared -= System_Loaded;
			base.Dispose(disposing);
		}

		private void AddPage(string title, Control page)
		{
			TabPage tab = new TabPage(title);
			tab.Controls.Add(page);
			Pages.TabPages.Add(tab);
		}

		private void OpenProject_Click(object sender, EventArgs e)
		{
			// The All files choice lets any file reach OpenProject, which refuses a non-project
			// through InvalidDataException.
			using (OpenFileDialog dialog = new OpenFileDialog { Filter = "Project files (*.xml)|*.xml|All files (*.*)|*.*" })
			{
				if (dialog.ShowDialog(this) == DialogResult.OK)
				{
					OpenProject(dialog.FileName);
				}
			}
		}
	}
}
