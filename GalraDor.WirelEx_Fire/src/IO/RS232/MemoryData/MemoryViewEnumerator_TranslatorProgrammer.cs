/*
 * Yields the blocks that program a translator, in this order: the 8-byte header at 0x6000, only
 * the 8-byte child entries that need writing, fixed low ROM regions, the key ROM when routing is
 * dynamic, then high ROM regions ending with the pair at 0x7A9E. The constructor counts that path
 * in advance using the same unchanged-device test that MoveNext applies entry by entry, so the two
 * must stay in step. MoveNext picks each start address, and Current sizes and fills the block.
 * Most blocks are copied through the indexer, but the 0x6640 block is built from scratch.
 */
using GalraDor.Sagittarius.RS232API;
using GalraDor.WirelEx_Fire.Extension;
using GalraDor.WirelEx_Fire.Extension.SystemMap;
using GalraDor.WirelEx_Fire.Data;

namespace GalraDor.WirelEx_Fire.IO.RS232.MemoryData
{
	internal class MemoryViewEnumerator_TranslatorProgrammer : MemoryViewEnumerator
	{
		#region Attributes

		/// <summary>
		/// Holds eight bytes per device number, with the entry for number n at (n - 1) * 8. Bytes
		/// 0–3 are compared with each device, and a device number past its length throws
		/// IndexOutOfRangeException.
		/// </summary>
		byte[] ChildDevData;

		#endregion

		#region Constructors

		internal MemoryViewEnumerator_TranslatorProgrammer(MemoryView o, byte[] ChildDevData, out int blocksNumber)
			: base(o)
		{
			this.ChildDevData = ChildDevData;

			// Example: 5 local devices, 2 of them unchanged, give jump = 32 - 5 + 2 = 29, so
			// blocksNumber = 59 - 29 + 2 + 4 = 36: the header, 3 child entries, 28 other blocks and
			// the four key ROM blocks, which static routing removes, giving 32.
			blocksNumber = (59 - GetChildDevicesToJumpNumber()) + 2 + 4;

			// MoveNext's branch at 0x67E0 makes the same routing choice, so this count matches the
			// blocks actually yielded.
			if (SagittariusSystem.Instance.RoutingMode.IsStatic())
			{
				blocksNumber = blocksNumber - 4;
			}
		}

		#endregion

		#region Methods

		/// <summary>
		/// Requires SagittariusSystem.Instance.Translator to be set, because the constructor calls
		/// this method.
		/// </summary>
		private int GetChildDevicesToJumpNumber()
		{
			// Returns 32 minus the local device count, plus one for each device that needs no
			// programming and matches ChildDevData in every compared field: the child entries that
			// are not written.
			int result = 32 - SagittariusSystem.Instance.Translator.LocalChildDevices.Count;

			foreach (var d in SagittariusSystem.Instance.Translator.LocalChildDevices)
			{
				// Byte 0 packs Type together with Subtype shifted left by 5; for example Type 3
				// with Subtype 2 gives 0x43. Byte 1 holds the supervision period value shifted
				// left by 5. A nonzero value in any of the first four SecretKey bytes counts as a
				// change.
				if
				(
					d.NeedProgramming == false &&
					ChildDevData[(d.Number - 1) * 8 + 0] == (byte)(d.Type | d.Subtype << 5) &&
					ChildDevData[(d.Number - 1) * 8 + 1] == (byte)(0 | (ESupervisionPeriod_Extensions.GetValue(d.SupervisionPeriod) << 5)) &&
					ChildDevData[(d.Number - 1) * 8 + 2] == d.RFDeviceParameters &&
					ChildDevData[(d.Number - 1) * 8 + 3] == d.AdditionalParametersPtr &&
					d.SecretKey[0] == 0x00 &&
					d.SecretKey[1] == 0x00 &&
					d.SecretKey[2] == 0x00 &&
					d.SecretKey[3] == 0x00
				)
				{
					result++;
				}
			}

			return result;
		}

		public override bool MoveNext()
		{
			if (CurrentAddress == MemoryView.ITERATOR_RESET_ADDRESS)
			{
				CurrentAddress = MemoryView.LOW_ROM_BASE_ADDRESS;
				return true;
			}

			if (CurrentAddress >= MemoryView.LOW_ROM_BASE_ADDRESS && CurrentAddress < 0x6200)
			{
				// Each pass steps 8 bytes to the next entry, tests it, and returns true when that
				// entry needs writing, so the block reported is the entry tested. Empty slots and
				// unchanged devices are passed over.
				do
				{
					CurrentAddress += 8;
					// The index counts entries after the header: 0x6008 gives 1 and 0x6100 gives
					// 32.
					int index = (CurrentAddress - MemoryView.LOW_ROM_BASE_ADDRESS) / 8;
					var d = SagittariusSystemManager.Instance.GetChildDevice(0, index);

					if (d != null)
					{
						// Returning from inside the loop skips the while test. The next call comes
						// back into this branch from the entry just reported, because that address
						// is still below 0x6200.
						if (d.NeedProgramming)
						{
							return true;
						}

						// The entry is located by d.Number, not by index. For blocksNumber to
						// match the sequence, this test must agree with the one in
						// GetChildDevicesToJumpNumber.
						int offset = (d.Number - 1) * 8;
						bool unchanged =
							ChildDevData[offset + 0] == (byte)(d.Type | d.Subtype << 5) &&
							ChildDevData[offset + 1] == (byte)(0 | (ESupervisionPeriod_Extensions.GetValue(d.SupervisionPeriod) << 5)) &&
							ChildDevData[offset + 2] == d.RFDeviceParameters &&
							ChildDevData[offset + 3] == d.AdditionalParametersPtr &&
							d.SecretKey[0] == 0x00 &&
							d.SecretKey[1] == 0x00 &&
							d.SecretKey[2] == 0x00 &&
							d.SecretKey[3] == 0x00;

						if (!unchanged)
						{
							return true;
						}
					}
				}
				while (CurrentAddress < 0x6100);

				// Entries up to 0x6100 (child 32) are walked; once past them the sequence continues
				// at 0x6640.
				CurrentAddress = 0x6640;
				return true;
			}

			if (CurrentAddress >= 0x6640 && CurrentAddress < 0x6680)
			{
				// The 0x6640 block covers 64 bytes; 0x6680–0x6683 are skipped.
				CurrentAddress = 0x6684;
				return true;
			}

			if (CurrentAddress >= 0x6684 && CurrentAddress < 0x66fb)
			{
				// There are two 60-byte blocks, at 0x6684 and 0x66C0. 0x66C0 + 60 = 0x66FC passes
				// 0x66FB, so the walk moves on to 0x6720.
				CurrentAddress += 60;
				if (CurrentAddress >= 0x66fb)
				{
					CurrentAddress = 0x6720;
				}
				return true;
			}

			if (CurrentAddress >= 0x6720 && CurrentAddress < 0x675f)
			{
				CurrentAddress = 0x6760;
				return true;
			}

			if (CurrentAddress >= 0x6760 && CurrentAddress < 0x6780)
			{
				CurrentAddress = 0x67a0;
				return true;
			}

			if (CurrentAddress >= 0x6760 && CurrentAddress < 0x67a0)
			{
				CurrentAddress = 0x67a0;
				return true;
			}

			if (CurrentAddress >= 0x67a0 && CurrentAddress < 0x67a6)
			{
				CurrentAddress = 0x67d0;
				return true;
			}

			if (CurrentAddress >= 0x67d0 && CurrentAddress < 0x67df)
			{
				CurrentAddress = 0x67e0;
				return true;
			}

			if (CurrentAddress >= 0x67e0 && CurrentAddress < 0x67ff)
			{
				// This is the only step that depends on routing: dynamic mode adds the four key
				// ROM blocks, and static mode goes straight to high ROM.
				if (SagittariusSystem.Instance.RoutingMode.IsDynamic())
				{
					CurrentAddress = MemoryView.KEY_ROM_BASE_ADDRESS;
				}
				else
				{
					CurrentAddress = MemoryView.HIGH_ROM_BASE_ADDRESS;
				}
				return true;
			}

			if (CurrentAddress >= 0x7000 && CurrentAddress < 0x7100)
			{
				// After the key blocks at 0x7000, 0x7040, 0x7080 and 0x70C0, the step reaches
				// 0x7100 and jumps over the unmapped gap.
				CurrentAddress += 64;
				if (CurrentAddress >= 0x7100)
				{
					CurrentAddress = MemoryView.HIGH_ROM_BASE_ADDRESS;
				}
				return true;
			}

			if (CurrentAddress >= 0x7600 && CurrentAddress < 0x7800)
			{
				// Eight 64-byte blocks cover 0x7600–0x77FF; 0x7800–0x7802 are skipped.
				CurrentAddress += 64;
				if (CurrentAddress >= 0x7800)
				{
					CurrentAddress = 0x7803;
				}
				return true;
			}

			if (CurrentAddress >= 0x7803 && CurrentAddress < 0x7863)
			{
				// Three 32-byte blocks at 0x7803, 0x7823 and 0x7843 end at 0x7862. The next step
				// reaches 0x7863, so the walk moves to 0x78C0.
				CurrentAddress += 32;
				if (CurrentAddress >= 0x7863)
				{
					CurrentAddress = 0x78c0;
				}
				return true;
			}

			if (CurrentAddress >= 0x78c0 && CurrentAddress < 0x7a40)
			{
				CurrentAddress += 64;
				if (CurrentAddress >= 0x7a40)
				{
					CurrentAddress = 0x7a90;
				}
				return true;
			}

			if (CurrentAddress >= 0x7a90 && CurrentAddress < 0x7a9e)
			{
				// After the 14 bytes at 0x7A90, the pair at 0x7ABE is sent before the pair at
				// 0x7A9E.
				CurrentAddress = 0x7abe;
				return true;
			}

			if (CurrentAddress >= 0x7abe && CurrentAddress < 0x7ac0)
			{
				// 0x7A9E is the last start address. No branch matches it, so the following call
				// returns false.
				CurrentAddress = 0x7a9e;
				return true;
			}

			if (CurrentAddress >= 0x7a90 && CurrentAddress < 0x7a96)
			{
				CurrentAddress = 0x7ac0;
				return true;
			}

			if (CurrentAddress >= 0x7ac0 && CurrentAddress < 0x7fff)
			{
				CurrentAddress = 0x8000;
				return true;
			}

			return false;
		}

		#endregion

		#region Properties

		/// <summary>
		/// Block size follows the range that holds CurrentAddress. Every copied byte must fall
		/// inside a mapped range, or the indexer throws.
		/// </summary>
		public override DataBlock Current
		{
			get
			{
				DataBlock c = new DataBlock();
				c.BaseAddress = CurrentAddress;
				c.CheckWritedData = Settings.CheckWritedData;

				if (CurrentAddress == MemoryView.ITERATOR_RESET_ADDRESS)
				{
					c.Content = new byte[1];
					c.Content[0] = 0;
				}

				if (CurrentAddress == MemoryView.LOW_ROM_BASE_ADDRESS)
				{
					c.Content = new byte[8];
					for (int i = 0; i < 8; i++)
					{
						c.Content[i] = owner[CurrentAddress + i];
					}
				}
				else if (CurrentAddress >= 0x6008 && CurrentAddress < 0x6200)
				{
					// A child entry block is the 8 bytes at its address; for example 0x6010 sends
					// entry 2, bytes 0x6010–0x6017.
					c.Content = new byte[8];
					for (int i = 0; i < 8; i++)
					{
						c.Content[i] = owner[CurrentAddress + i];
					}
				}
				else if (CurrentAddress >= 0x6640 && CurrentAddress < 0x6680)
				{
					c.Content = new byte[64];

					// Built here rather than read from the view: sixteen 4-byte entries, each
					// 0xE0, 0x00 and then a 16-bit mask with only bit i set, low byte first. Entry
					// 9 gives mask 0x0200, stored as 0x00 then 0x02.
					for (int i = 0; i < 16; i++)
					{
						c.Content[i * 4 + 0] = 0xe0;
						c.Content[i * 4 + 1] = 0x00;

						ushort mask = (ushort)(0x0000 | 1 << i);

						c.Content[i * 4 + 2] = (byte)((mask >> 0) & 0xFF);
						c.Content[i * 4 + 3] = (byte)((mask >> 8) & 0xFF);
					}
				}
				else if (CurrentAddress >= 0x6684 && CurrentAddress < 0x66fb)
				{
					c.Content = new byte[60];

					for (int i = 0; i < 15; i++)
					{
						for (int j = 0; j < 4; j++)
						{
							c.Content[i * 4 + j] = owner[CurrentAddress + i * 4 + j];
						}
					}
				}

				else if (CurrentAddress >= 0x6720 && CurrentAddress < 0x675f)
				{
					c.Content = new byte[64];
					for (int i = 0; i < 64; i++)
					{
						c.Content[i] = owner[CurrentAddress + i];
					}
				}
				else if (CurrentAddress >= 0x6760 && CurrentAddress < 0x67a0)
				{
					c.Content = new byte[64];
					for (int i = 0; i < 64; i++)
					{
						c.Content[i] = owner[CurrentAddress + i];
					}
				}
				else if (CurrentAddress >= 0x67a0 && CurrentAddress < 0x67a6)
				{
					// Covers 0x67A0–0x67A7, which includes the values Clear writes at 0x67A2,
					// 0x67A4 and 0x67A5.
					c.Content = new byte[8];

					for (int i = 0; i < 8; i++)
					{
						c.Content[i] = owner[CurrentAddress + i];
					}
				}
				else if (CurrentAddress >= 0x67d0 && CurrentAddress < 0x67df)
				{
					c.Content = new byte[16];
					for (int i = 0; i < 16; i++)
					{
						c.Content[i] = owner[CurrentAddress + i];
					}
				}
				else if (CurrentAddress >= 0x67e0 && CurrentAddress < 0x67ff)
				{
					c.Content = new byte[32];
					for (int i = 0; i < 32; i++)
					{
						c.Content[i] = owner[CurrentAddress + i];
					}
				}
				else if (CurrentAddress >= 0x7000 && CurrentAddress < 0x7100)
				{
					c.Content = new byte[64];
					for (int i = 0; i < 64; i++)
					{
						c.Content[i] = owner[CurrentAddress + i];
					}
				}
				else if (CurrentAddress >= 0x7600 && CurrentAddress < 0x7800)
				{
					c.Content = new byte[64];
					for (int i = 0; i < 64; i++)
					{
						c.Content[i] = owner[CurrentAddress + i];
					}
				}
				else if (CurrentAddress >= 0x7803 && CurrentAddress < 0x7863)
				{
					c.Content = new byte[32];
					for (int i = 0; i < 32; i++)
					{
						c.Content[i] = owner[CurrentAddress + i];
					}
				}
				else if (CurrentAddress >= 0x78c0 && CurrentAddress < 0x7a40)
				{
					c.Content = new byte[64];
					for (int i = 0; i < 64; i++)
					{
						c.Content[i] = owner[CurrentAddress + i];
					}
				}
				else if (CurrentAddress >= 0x7a90 && CurrentAddress < 0x7a9e)
				{
					c.Content = new byte[14];
					for (int i = 0; i < 14; i++)
					{
						c.Content[i] = owner[CurrentAddress + i];
					}
				}
				else if (CurrentAddress >= 0x7abe && CurrentAddress < 0x7ac0)
				{
					c.Content = new byte[2];
					for (int i = 0; i < 2; i++)
					{
						c.Content[i] = owner[CurrentAddress + i];
					}
				}
				else if (CurrentAddress >= 0x7a9e && CurrentAddress < 0x7aa0)
				{
					c.Content = new byte[2];
					for (int i = 0; i < 2; i++)
					{
						c.Content[i] = owner[CurrentAddress + i];
					}
				}
				else if (CurrentAddress >= 0x7ac0 && CurrentAddress < 0x7fff)
				{
					c.Content = new byte[64];
					for (int i = 0; i < 64; i++)
					{
						c.Content[i] = owner[CurrentAddress + i];
					}
				}
				else
				{
					// Any other address gives the end marker: a single 0xFF byte at
					// ITERATOR_LAST_ADDRESS.
					c.BaseAddress = MemoryView.ITERATOR_LAST_ADDRESS;
					c.Content = new byte[1];
					c.Content[0] = 0xFF;
				}

				return c;
			}
		}

		#endregion
	}
}
