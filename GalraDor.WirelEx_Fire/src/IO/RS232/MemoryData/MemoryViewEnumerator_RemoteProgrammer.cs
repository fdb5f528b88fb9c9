using System.Linq;
using GalraDor.Sagittarius.RS232API;
using GalraDor.WirelEx_Fire.Data;
using GalraDor.WirelEx_Fire.Extension.SystemMap;

namespace GalraDor.WirelEx_Fire.IO.RS232.MemoryData
{
	/// <summary>
	/// Writes a unit over the radio link with what every network device holds: the 8-byte header
	/// at 0x6000, the four key ROM blocks only under dynamic routing, and last the 2 bytes at
	/// 0x7a9e, as the translator's sequence ends.
	/// </summary>
	internal class MemoryViewEnumerator_RemoteProgrammer : MemoryViewEnumerator
	{
		internal MemoryViewEnumerator_RemoteProgrammer(MemoryView o, out int blocksNumber)
			: base(o)
		{
			blocksNumber = SagittariusSystem.Instance.RoutingMode.IsDynamic() ? 6 : 2;
		}

		public override bool MoveNext()
		{
			if (CurrentAddress == MemoryView.ITERATOR_RESET_ADDRESS)
			{
				CurrentAddress = MemoryView.LOW_ROM_BASE_ADDRESS;
				return true;
			}
			if (CurrentAddress < MemoryView.KEY_ROM_BASE_ADDRESS && MoveNextChildEntry())
			{
				return true;
			}
			if (CurrentAddress < MemoryView.KEY_ROM_BASE_ADDRESS && SagittariusSystem.Instance.RoutingMode.IsDynamic())
			{
				CurrentAddress = MemoryView.KEY_ROM_BASE_ADDRESS;
				return true;
			}
			if (CurrentAddress >= MemoryView.KEY_ROM_BASE_ADDRESS && CurrentAddress + 64 < 0x7100)
			{
				CurrentAddress += 64;
				return true;
			}
			if (CurrentAddress != 0x7a9e)
			{
				CurrentAddress = 0x7a9e;
				return true;
			}
			return false;
		}

		/// <summary>Moves to the next child entry to write, if any; a unit without children has none.</summary>
		protected virtual bool MoveNextChildEntry()
		{
			return false;
		}

		public override DataBlock Current
		{
			get
			{
				int size = CurrentAddress < MemoryView.KEY_ROM_BASE_ADDRESS ? 8 : CurrentAddress < 0x7100 ? 64 : 2;
				DataBlock c = new DataBlock();
				c.BaseAddress = CurrentAddress;
				c.CheckWritedData = Settings.CheckWritedData;
				c.Content = Enumerable.Range(CurrentAddress, size).Select(address => owner[address]).ToArray();
				return c;
			}
		}
	}

	/// <summary>A router has no child devices: it is written with the remote sequence.</summary>
	internal class MemoryViewEnumerator_RouterProgrammer : MemoryViewEnumerator_RemoteProgrammer
	{
		internal MemoryViewEnumerator_RouterProgrammer(MemoryView o, out int blocksNumber)
			: base(o, out blocksNumber)
		{
		}
	}

	/// <summary>
	/// An expander's remote sequence with, after the header, the entries of its own child devices
	/// that need programming or differ from ChildDevData (its child table as read, child n at
	/// (n - 1) * 8), in number order.
	/// </summary>
	internal class MemoryViewEnumerator_ExpanderProgrammer : MemoryViewEnumerator_RemoteProgrammer
	{
		private readonly ushort[] entries;

		internal MemoryViewEnumerator_ExpanderProgrammer(Expander expander, MemoryView o, byte[] ChildDevData, out int blocksNumber)
			: base(o, out blocksNumber)
		{
			entries = expander.LocalChildDevices.Where(d => d.NeedProgramming || !ChildEntry.Matches(d, ChildDevData))
				.Select(d => (ushort)(ChildEntry.Address(d.Number))).OrderBy(address => address).ToArray();
			blocksNumber += entries.Length;
		}

		protected override bool MoveNextChildEntry()
		{
			foreach (ushort address in entries)
			{
				if (address > CurrentAddress)
				{
					CurrentAddress = address;
					return true;
				}
			}
			return false;
		}
	}

	/// <summary>A child device's 8-byte entry in the child table from 0x6008.</summary>
	internal static class ChildEntry
	{
		internal static int Address(int number)
		{
			return MemoryView.LOW_ROM_BASE_ADDRESS + 8 * number;
		}

		/// <summary>The entry the device's settings make, as the translator programmer compares it.</summary>
		internal static byte[] Of(ChildDevice d)
		{
			return new byte[] { (byte)(d.Type | d.Subtype << 5), (byte)(d.SupervisionPeriod.GetValue() << 5), d.RFDeviceParameters, d.AdditionalParametersPtr }
				.Concat(d.SecretKey.Take(4)).ToArray();
		}

		/// <summary>
		/// Whether the device's entry in childTable (child n at (n - 1) * 8) already holds its
		/// settings, as the translator programmer compares: the first 4 bytes, and no secret key.
		/// </summary>
		internal static bool Matches(ChildDevice d, byte[] childTable)
		{
			return Of(d).Take(4).SequenceEqual(childTable.Skip((d.Number - 1) * 8).Take(4)) && d.SecretKey.Take(4).All(b => b == 0);
		}

		/// <summary>Puts each device's entry in the view, the rest keeping the view's defaults.</summary>
		internal static void Fill(MemoryView view, Expander node)
		{
			foreach (ChildDevice d in node.LocalChildDevices)
			{
				byte[] entry = Of(d);
				for (int i = 0; i < entry.Length; i++)
				{
					view[Address(d.Number) + i] = entry[i];
				}
			}
		}
	}
}
