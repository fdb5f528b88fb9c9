using System;
using System.Windows.Forms;

namespace GalraDor.WirelEx_Fire.Pages
{
	/// <summary>What the program's windows, dialogs and tables share.</summary>
	internal static class PageLayout
	{
		/// <summary>A window over the main form, without a taskbar entry.</summary>
		internal static void SetUpWindow(Form form, string text, int width, int height)
		{
			form.Text = text;
			form.Width = width;
			form.Height = height;
			form.StartPosition = FormStartPosition.CenterParent;
			form.ShowInTaskbar = false;
		}

		/// <summary>
		/// A fixed dialog; returns its OK button (the accept button, docked at the bottom), which
		/// runs ok and is to be added after the dialog's other controls.
		/// </summary>
		internal static Button SetUpDialog(Form form, string text, int height, EventHandler ok)
		{
			SetUpWindow(form, text, form.Width, height);
			form.FormBorderStyle = FormBorderStyle.FixedDialog;
			form.MinimizeBox = false;
			form.MaximizeBox = false;
			Button button = new Button { Text = "OK", Dock = DockStyle.Bottom };
			button.Click += ok;
			form.AcceptButton = button;
			return button;
		}

		/// <summary>A read-only table of whole rows, one selected at a time, without row headers.</summary>
		internal static DataGridView NewTable()
		{
			return new DataGridView
			{
				Dock = DockStyle.Fill,
				AllowUserToAddRows = false,
				AllowUserToDeleteRows = false,
				ReadOnly = true,
				MultiSelect = false,
				RowHeadersVisible = false,
				SelectionMode = DataGridViewSelectionMode.FullRowSelect,
				AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells
			};
		}
	}
}
