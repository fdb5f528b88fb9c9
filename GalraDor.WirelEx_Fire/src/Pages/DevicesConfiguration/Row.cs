using System.Drawing;
using System.Windows.Forms;
using GalraDor.WirelEx_Fire.Extension.API;
using GalraDor.WirelEx_Fire.Extension.SystemMap.RemoteConfiguration;

namespace GalraDor.WirelEx_Fire.Pages.DevicesConfiguration
{
	/// <summary>
	/// Base of a table row that is built cell by cell: the grid row, the colours of master
	/// detector, slave module and empty cells, and a device's icon, name and comment.
	/// </summary>
	public abstract class Row
	{
		protected DataGridViewRow _dataGridViewRow;
		protected Color _masterDetectorCellColor = Color.MistyRose;
		protected Color _slaveModuleCellColor = Color.LightCyan;
		protected Color _neuterCellColor = Color.White;

		protected Row()
		{
			_dataGridViewRow = new DataGridViewRow();
		}

		public DataGridViewRow DataGridViewRow
		{
			get { return _dataGridViewRow; }
		}

		protected Image FetchDeviceImage(AssociationDevice device)
		{
			DeviceImages images = ChildDeviceUtils.GetData(device.Device).Images;
			return Settings.UseSmallIcons ? images.SmallIcon : images.LargeIcon;
		}

		protected string FetchDeviceName(AssociationDevice device)
		{
			return ChildDeviceUtils.GetData(device.Device).Name;
		}

		protected string FetchDeviceComment(AssociationDevice device)
		{
			return device.Device.Comment;
		}
	}
}
