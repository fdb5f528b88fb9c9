using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using GalraDor.Sagittarius.RS232API;
using GalraDor.WirelEx_Fire.Extension.ProtecMap;
using GalraDor.WirelEx_Fire.Extension.SystemMap;
using GalraDor.WirelEx_Fire.IO.RS232.MemoryData;

namespace GalraDor.WirelEx_Fire.IO.RS232.Jobs
{
	/// <summary>
	/// Programs a network device with the project, or clears it, through the unit on
	/// Settings.PortName: the translator directly, an expander or router over the radio link at its
	/// RF address and number. In programming mode it reads the device's child table, writes the
	/// blocks of its enumerator (the cleaner's for Clear), leaves programming mode and resets the
	/// unit. Progress is reported per block; Result is the failure message, or null.
	/// </summary>
	internal class ProgrammingJob : BackgroundWorker
	{
		private readonly NetworkDevice device;
		private readonly bool clear;

		public ProgrammingJob(NetworkDevice device, bool clear)
		{
			this.device = device;
			this.clear = clear;
			WorkerReportsProgress = true;
		}

		public bool IsClearing
		{
			get { return clear; }
		}

		protected override void OnDoWork(DoWorkEventArgs e)
		{
			e.Result = UnitSession.Run(this, api =>
			{
				api.BeginProgrammingMode(this, Settings.AccessCode);
				MemoryView view = new MemoryView();
				int blocksNumber = 0;
				IEnumerator<DataBlock> blocks;
				if (clear)
				{
					blocks = view.GetEnumerator_NetworkDeviceCleaner();
					while (blocks.MoveNext())
					{
						blocksNumber++;
					}
					blocks.Reset();
				}
				else
				{
					blocks = Enumerator(api, view, out blocksNumber);
				}
				for (int written = 1; blocks.MoveNext(); written++)
				{
					DataBlock block = blocks.Current;
					if (device is Translator)
						api.ProgramROM(this, block);
					else
						api.ProgramROMRemote(this, block.Content, block.BaseAddress, device.RFAddress, (byte)device.HWNumber);
					ReportProgress(written * 100 / blocksNumber);
				}
				api.EndProgrammingMode(this);
				api.Reset(this, Settings.AccessCode);
				api.EndPcSession(this);
			});
		}

		/// <summary>The device's write sequence, its children's entries taken from the project.</summary>
		private IEnumerator<DataBlock> Enumerator(SagittariusRS232API api, MemoryView view, out int blocksNumber)
		{
			Expander expander = device as Expander;
			if (expander == null)
			{
				return view.GetEnumerator_RouterProgrammer(out blocksNumber);
			}
			ChildEntry.Fill(view, expander);
			if (expander is Translator)
			{
				byte[] table = SystemProtec.ReadChildTable((address, size) => api.GetROMMemoryData(this, address, size));
				return view.GetEnumerator_TranslatorProgrammer(table, out blocksNumber);
			}
			byte[] remote = SystemProtec.ReadChildTable((address, size) =>
				api.GetRemoteROMMemoryData(this, address, size, expander.RFAddress, (byte)expander.HWNumber));
			return view.GetEnumerator_ExpanderProgrammer(expander, remote, out blocksNumber);
		}

		/// <summary>What was written no longer needs programming; a cleared device does.</summary>
		public void Apply()
		{
			device.NeedProgramming = clear;
			Expander expander = device as Expander;
			if (!clear && expander != null)
			{
				foreach (ChildDevice child in expander.LocalChildDevices)
				{
					child.NeedProgramming = false;
				}
			}
		}
	}
}
