using System.Windows.Forms;
using GalraDor.WirelEx_Fire.Extension.API;
using GalraDor.WirelEx_Fire.Extension.SystemMap;

namespace GalraDor.WirelEx_Fire.Pages.SystemConfiguration.TranslatorTableRows
{
	/// <summary>
	/// A translator table row in the grid: loop address (integer text), expander number, device
	/// number, device type and comment, as the form's columns.
	/// </summary>
	public abstract class TableRow : DataGridViewRow
	{
		protected TableRow(TranslatorTable.Row row, object expanderNumber, object deviceNumber, string deviceType, string comment)
		{
			foreach (object value in new[] { row.LoopAddress.ToString(), expanderNumber, deviceNumber, deviceType, comment })
			{
				Cells.Add(new DataGridViewTextBoxCell { Value = value });
			}
		}
	}

	public class TranslatorTableRow : TableRow
	{
		public TranslatorTableRow(TranslatorTable.Row row)
			: base(row, null, null, SagittariusSystem.Instance.Translator.GetData().Name, SagittariusSystem.Instance.Translator.Comment)
		{
		}
	}

	/// <summary>An Empty or Gap row.</summary>
	public class EmptyTableRow : TableRow
	{
		public EmptyTableRow(TranslatorTable.Row row)
			: base(row, null, null, null, null)
		{
		}
	}

	/// <summary>A Detector or Module row.</summary>
	public class DeviceTableRow : TableRow
	{
		public DeviceTableRow(TranslatorTable.Row row)
			: base(row, row.Device.ParentExpander.HWNumber, row.Device.Number, ChildDeviceUtils.GetData(row.Device).Name, row.Device.Comment)
		{
		}
	}
}
