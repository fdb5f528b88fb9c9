using System;
using System.IO;
using System.Windows.Forms;
using GalraDor.WirelEx_Fire.Data.Managers;
using GalraDor.WirelEx_Fire.Extension.SystemMap;
using GalraDor.WirelEx_Fire.Localization;
using GalraDor.WirelEx_Fire.Pages;
using GalraDor.WirelEx_Fire.Pages.SystemConfiguration;

namespace GalraDor.WirelEx_Fire
{
	/// <summary>
	/// Main window: File menu, one tab per page, status bar.
	/// </summary>
	public class MainForm : Form
	{
		private readonly string startProject;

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

			Pages = new TabControl { Dock = DockStyle.Fill };
			SystemPanel = new SystemPanel { Dock = DockStyle.Fill };
			AddPage("System", SystemPanel);
			DebugPanel = new DebugPanel { Dock = DockStyle.Fill };
			AddPage("Debug", DebugPanel);

			StatusStrip status = new StatusStrip();
			StatusLabel = new ToolStripStatusLabel(Messages.StatusBarMessage_NotConnected);
			status.Items.Add(StatusLabel);

			Controls.Add(Pages);
			Controls.Add(status);
			Controls.Add(menu);
			MainMenuStrip = menu;
		}

		public TabControl Pages { get; private set; }

		public SystemPanel SystemPanel { get; private set; }

		public DebugPanel DebugPanel { get; private set; }

		public ToolStripStatusLabel StatusLabel { get; private set; }

		/// <summary>Loads a project file; a file that is not a project is refused with a message.</summary>
		public bool OpenProject(string path)
		{
			try
			{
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
			Text = Path.GetFileName(path);
			return true;
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			if (startProject != null)
			{
				OpenProject(startProject);
			}
		}

		private void AddPage(string title, Control page)
		{
			TabPage tab = new TabPage(title);
			tab.Controls.Add(page);
			Pages.TabPages.Add(tab);
		}

		private void OpenProject_Click(object sender, EventArgs e)
		{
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
