/*
 * Walks the whole image in write-sized blocks: all of low ROM in 64-byte steps, then four key ROM
 * blocks, then high ROM in 64-byte steps with a 30-byte block at 0x7A80 and a 32-byte tail at
 * 0x7FE0. The two bytes at 0x7A9E are left for last. MoveNext sets CurrentAddress to the next
 * block start, and Current copies the bytes for that block through the indexer, so the two methods
 * must agree on every range. After the first MoveNext, a full pass yields 110 blocks.
 */
using GalraDor.Sagittarius.RS232API;

namespace GalraDor.WirelEx_Fire.IO.RS232.MemoryData
{
	internal class MemoryViewEnumerator_NetworkDeviceCleaner : MemoryViewEnumerator
	{
		#region Constructors

		internal MemoryViewEnumerator_NetworkDeviceCleaner(MemoryView o)
			: base(o)
		{
		}

		#endregion

		#region Properties

		public override DataBlock Current
		{
			get
			{
				DataBlock c = new DataBlock();
				c.BaseAddress = CurrentAddress;
				c.CheckWritedData = Settings.CheckWritedData;

				// This one-byte 0 block is seen only if Current is read before the first MoveNext.
				if (CurrentAddress == MemoryView.ITERATOR_RESET_ADDRESS)
				{
					c.Content = new byte[1];
					c.Content[0] = 0;
				}
				else if (CurrentAddress >= MemoryView.LOW_ROM_BASE_ADDRESS && CurrentAddress < 26624)
				{
					c.Content = new byte[64];
					for (int i = 0; i < 64; i++)
					{
						c.Content[i] = owner[CurrentAddress + i];
					}
				}
				else if (CurrentAddress >= 26624 && CurrentAddress < 28672)
				{
					c.Content = new byte[64];
					for (int i = 0; i < 64; i++)
					{
						c.Content[i] = owner[CurrentAddress + i];
					}
				}
				else if (CurrentAddress >= MemoryView.KEY_ROM_BASE_ADDRESS && CurrentAddress < MemoryView.KEY_ROM_MAX_ADDRESS)
				{
					// Key blocks start at 0x7000, 0x7040, 0x7080 and 0x70C0, each 64 bytes long,
					// so the 257th key byte at 0x7100 is not included.
					c.Content = new byte[64];
					for (int i = 0; i < 64; i++)
					{
						c.Content[i] = owner[CurrentAddress + i];
					}
				}
				else if (CurrentAddress >= 30208 && CurrentAddress < 31360)
				{
					c.Content = new byte[64];
					for (int i = 0; i < 64; i++)
					{
						c.Content[i] = owner[CurrentAddress + i];
					}
				}
				else if (CurrentAddress >= 31360 && CurrentAddress < 31390)
				{
					// The 30 bytes end at 0x7A9D, leaving 0x7A9E–0x7A9F for the final block.
					c.Content = new byte[30];
					for (int i = 0; i < 30; i++)
					{
						c.Content[i] = owner[CurrentAddress + i];
					}
				}
				else if (CurrentAddress >= 31392 && CurrentAddress < 32736)
				{
					c.Content = new byte[64];
					for (int i = 0; i < 64; i++)
					{
						c.Content[i] = owner[CurrentAddress + i];
					}
				}
				else if (CurrentAddress >= 32736 && CurrentAddress <= MemoryView.HIGH_ROM_MAX_ADDRESS)
				{
					c.Content = new byte[32];
					for (int i = 0; i < 32; i++)
					{
						c.Content[i] = owner[CurrentAddress + i];
					}
				}
				else if (CurrentAddress >= 31390 && CurrentAddress < 31392)
				{
					// This is the last block. MoveNext jumps here from the 0x7FE0 tail, and 31390
					// matches none of its ranges, so the next call returns false.
					c.Content = new byte[2];
					for (int i = 0; i < 2; i++)
					{
						c.Content[i] = owner[CurrentAddress + i];
					}
				}
				else
				{
					c.BaseAddress = MemoryView.ITERATOR_LAST_ADDRESS;
					c.Content = new byte[1];
					c.Content[0] = 0xFF;
				}

				return c;
			}
		}

		#endregion

		#region Methods

		public override bool MoveNext()
		{
			if (CurrentAddress == MemoryView.ITERATOR_RESET_ADDRESS)
			{
				CurrentAddress = MemoryView.LOW_ROM_BASE_ADDRESS;
				return true;
			}
            
			if (CurrentAddress >= MemoryView.LOW_ROM_BASE_ADDRESS && CurrentAddress < 26624)
			{
				CurrentAddress += 64;
				if (CurrentAddress >= 26624)
				{
                    CurrentAddress = 26624;
				}
				return true;
			}

			if (CurrentAddress >= 26624 && CurrentAddress < 28672)
			{
				CurrentAddress += 64;
				if (CurrentAddress >= 28672)
				{
					CurrentAddress = 28672;
				}
				return true;
			}

			if (CurrentAddress >= MemoryView.KEY_ROM_BASE_ADDRESS && CurrentAddress < 28928)
			{
                CurrentAddress += 64;
				// 0x70C0 + 64 = 0x7100 reaches 28928, so after four key blocks the walk jumps over
				// the unmapped gap to 0x7600.
				if (CurrentAddress >= 28928)
				{
					CurrentAddress = MemoryView.HIGH_ROM_BASE_ADDRESS;
				}
                return true;
			}

			if (CurrentAddress >= 30208 && CurrentAddress < 31360)
			{
				CurrentAddress += 64;
				if (CurrentAddress >= 31360)
				{
					CurrentAddress = 31360;
				}
				return true;
			}

			if (CurrentAddress >= 31360 && CurrentAddress < 31390)
			{
				// Skips 0x7A9E–0x7A9F here; that pair is sent last.
				CurrentAddress = 31392;
				return true;
			}

			if (CurrentAddress >= 31392 && CurrentAddress < 32736)
			{
				CurrentAddress += 64;
				if (CurrentAddress >= 32736)
				{
					CurrentAddress = 32736;
				}
				return true;
			}

			if (CurrentAddress >= 32736 && CurrentAddress <= MemoryView.HIGH_ROM_MAX_ADDRESS)
			{
				// After the tail block the walk goes back to 31390.
				CurrentAddress = 31390;
				return true;
			}

			return false;
		}

		#endregion
	}
}
