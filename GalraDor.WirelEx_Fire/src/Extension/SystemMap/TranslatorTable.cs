using System.Collections.Generic;
using System.Linq;
using GalraDor.WirelEx_Fire.Extension.API;

namespace GalraDor.WirelEx_Fire.Extension.SystemMap
{
	/// <summary>
	/// Which loop address of the conventional panel stands for the translator and for each of its
	/// child devices. Row 0 is the translator; rows 1 to ChildDevices.Capacity hold a detector, a
	/// module, or nothing (Empty, or Gap when a device follows). Row i stands at loop address
	/// BaseDevicesLoopAddress + i; with separated addressing a module row at
	/// BaseModulesLoopAddress + i and any other row at BaseDetectorsLoopAddress + i.
	/// </summary>
	public class TranslatorTable
	{
		private readonly Translator translator;
		private readonly Row[] rows;

		public TranslatorTable(Translator translator)
		{
			this.translator = translator;
			rows = new Row[(translator == null ? 0 : translator.ChildDevices.Capacity) + 1];
			for (int i = 0; i < rows.Length; i++)
			{
				rows[i] = new Row(this, i);
			}
			BaseDevicesLoopAddress = MinDevicesLoopAddress;
			BaseDetectorsLoopAddress = MinDetectorsLoopAddress;
			BaseModulesLoopAddress = MinModulesLoopAddress;
		}

		public byte BaseDevicesLoopAddress { get; set; }

		public byte BaseDetectorsLoopAddress { get; set; }

		public byte BaseModulesLoopAddress { get; set; }

		public bool SeparatedDevicesAddress { get; set; }

		public byte MinDevicesLoopAddress { get { return 1; } }

		public byte MaxDevicesLoopAddress { get { return 240; } }

		public byte MinDetectorsLoopAddress { get { return 1; } }

		public byte MaxDetectorsLoopAddress { get { return 99; } }

		public byte MinModulesLoopAddress { get { return 101; } }

		public byte MaxModulesLoopAddress { get { return 199; } }

		public Row this[int index]
		{
			get { return rows[index]; }
		}

		/// <summary>The translator's child devices that no row holds.</summary>
		public IEnumerable<ChildDevice> UnplacedDevices
		{
			get { return translator.ChildDevices.Where(d => !rows.Any(r => r.Device == d)).OrderBy(d => d.Number); }
		}

		/// <summary>The row of a loop address for a device of the given type, or null outside the table.</summary>
		public Row GetRow(int loopAddress, Row.RowType type)
		{
			int index = loopAddress - BaseLoopAddress(type);
			return index >= 1 && index < rows.Length ? rows[index] : null;
		}

		/// <summary>Empty rows before the last device become Gap, Gap rows after it Empty.</summary>
		public void UpdateGaps()
		{
			int last = 0;
			for (int i = 1; i < rows.Length; i++)
			{
				if (rows[i].Device != null)
					last = i;
			}
			for (int i = 1; i < rows.Length; i++)
			{
				if (rows[i].Type == Row.RowType.Empty && i < last)
					rows[i].Type = Row.RowType.Gap;
				else if (rows[i].Type == Row.RowType.Gap && i > last)
					rows[i].Type = Row.RowType.Empty;
			}
		}

		/// <summary>
		/// The translator at row 0, then its child devices by number from row 1, as many as the
		/// addresses from the base loop address hold.
		/// </summary>
		public void ForceAutoFill()
		{
			Clear();
			rows[0].Type = Row.RowType.Translator;
			int last = SeparatedDevicesAddress ? MaxDetectorsLoopAddress - BaseDetectorsLoopAddress : MaxDevicesLoopAddress - BaseDevicesLoopAddress;
			int index = 1;
			foreach (ChildDevice device in translator.ChildDevices.OrderBy(d => d.Number))
			{
				if (index >= rows.Length || index > last)
					break;
				rows[index++].SetDevice(device);
			}
		}

		public void Clear()
		{
			foreach (Row row in rows)
			{
				row.InitializeRowData(Row.RowType.Empty);
			}
		}

		private int BaseLoopAddress(Row.RowType type)
		{
			if (!SeparatedDevicesAddress)
				return BaseDevicesLoopAddress;
			return type == Row.RowType.Module ? BaseModulesLoopAddress : BaseDetectorsLoopAddress;
		}

		public class Row
		{
			public enum RowType
			{
				Empty,
				Gap,
				Translator,
				Detector,
				Module
			}

			internal Row(TranslatorTable table, int index)
			{
				Table = table;
				Index = index;
			}

			public TranslatorTable Table { get; private set; }

			public int Index { get; private set; }

			public RowType Type { get; set; }

			/// <summary>The child device of a Detector or Module row, else null.</summary>
			public ChildDevice Device { get; private set; }

			public int LoopAddress
			{
				get { return Table.BaseLoopAddress(Type) + Index; }
			}

			public void InitializeRowData(RowType type)
			{
				Type = type;
				Device = null;
			}

			/// <summary>Puts a child device in the row: a Module row for a module, else a Detector row.</summary>
			public void SetDevice(ChildDevice device)
			{
				Device = device;
				Type = ChildDeviceUtils.GetData(device).Kind == EChildDeviceKind.Module ? RowType.Module : RowType.Detector;
			}
		}
	}
}
