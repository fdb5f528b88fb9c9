/*
 * Holds the device memory image sent over RS232 as three byte arrays, for low, key and high ROM,
 * all reached through one indexer that turns a bus address into an array offset. The constructor
 * allocates the arrays and fills in a default image. That image depends on the routing mode and
 * the translator type read from SagittariusSystem.Instance. Callers read the image in blocks
 * through the GetEnumerator_* methods: each walks the addresses in its own order and copies bytes
 * out through the indexer into DataBlock chunks.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using GalraDor.Sagittarius.RS232API;
using GalraDor.WirelEx_Fire.Data;
using GalraDor.WirelEx_Fire.Extension;
using GalraDor.WirelEx_Fire.Extension.API;
using GalraDor.WirelEx_Fire.Extension.SystemMap;

namespace GalraDor.WirelEx_Fire.IO.RS232.MemoryData
{
	internal class MemoryView : IEnumerable<DataBlock>
	{
		#region Attributes

		/// <summary>
		/// Both iterator addresses are above 0x7FFF and lie outside every mapped range, so the
		/// indexer would throw for them; enumerators use them only as start and end markers.
		/// </summary>
		public const int ITERATOR_RESET_ADDRESS = 35488;
		public const int ITERATOR_LAST_ADDRESS = 35489;

		/// <summary>
		/// Each max address is inclusive: 0x6000–0x6FFF holds 4096 bytes, 0x7000–0x7100 holds 257
		/// and 0x7600–0x7FFF holds 2560. Addresses 0x7101–0x75FF belong to no range.
		/// </summary>
		public const int LOW_ROM_BASE_ADDRESS = 0x6000; //24576
		public const int LOW_ROM_MAX_ADDRESS = 28671;   //4096 bytes

		public const int KEY_ROM_BASE_ADDRESS = 0x7000; //28672
		public const int KEY_ROM_MAX_ADDRESS = 28928;   //257 bytes

		public const int HIGH_ROM_BASE_ADDRESS = 0x7600; //30208
		public const int HIGH_ROM_MAX_ADDRESS = 32767; //2560 bytes

		byte[] LowROMContent;
		byte[] KeyROMContent;
		byte[] HighROMContent;

		#endregion

		#region Constructors

		public MemoryView()
		{
			LowROMContent = new byte[4096];
			KeyROMContent = new byte[257];
			HighROMContent = new byte[2560];

			Clear();
		}

		#endregion

		#region Properties

		/// <summary>
		/// Finds the array whose inclusive range holds the address and subtracts that range's base,
		/// so 0x7605 reaches HighROMContent[5]. An address outside all three ranges throws
		/// ArgumentOutOfRangeException on both get and set.
		/// </summary>
		public byte this[int address]
		{
			get
			{
				if (address >= LOW_ROM_BASE_ADDRESS && address <= LOW_ROM_MAX_ADDRESS)
				{
					return LowROMContent[address - LOW_ROM_BASE_ADDRESS];
				}

				if (address >= KEY_ROM_BASE_ADDRESS && address <= KEY_ROM_MAX_ADDRESS)
				{
					return KeyROMContent[address - KEY_ROM_BASE_ADDRESS];
				}

				if (address >= HIGH_ROM_BASE_ADDRESS && address <= HIGH_ROM_MAX_ADDRESS)
				{
					return HighROMContent[address - HIGH_ROM_BASE_ADDRESS];
				}

				throw new System.ArgumentOutOfRangeException("Invalid memory address");
			}
			set
			{
				if (address >= LOW_ROM_BASE_ADDRESS && address <= LOW_ROM_MAX_ADDRESS)
				{
					LowROMContent[address - LOW_ROM_BASE_ADDRESS] = value;
					return;
				}

				if (address >= KEY_ROM_BASE_ADDRESS && address <= KEY_ROM_MAX_ADDRESS)
				{
					KeyROMContent[address - KEY_ROM_BASE_ADDRESS] = value;
					return;
				}

				if (address >= HIGH_ROM_BASE_ADDRESS && address <= HIGH_ROM_MAX_ADDRESS)
				{
					HighROMContent[address - HIGH_ROM_BASE_ADDRESS] = value;
					return;
				}

				throw new System.ArgumentOutOfRangeException("Invalid memory address");
			}
		}

		#endregion

		#region Methods

		/// <summary>
		/// Runs from the constructor and reads SagittariusSystem.Instance, so that singleton and
		/// its RoutingMode must be available before a MemoryView is created. Key ROM is zeroed only
		/// in dynamic routing mode.
		/// </summary>
		private void Clear()
		{
			Array.Clear(LowROMContent, 0, LowROMContent.Length);
			Array.Clear(HighROMContent, 0, HighROMContent.Length);

			if (SagittariusSystem.Instance.RoutingMode.IsDynamic())
			{
				Array.Clear(KeyROMContent, 0, KeyROMContent.Length);
			}

			this[LOW_ROM_BASE_ADDRESS] = 0xFF;

			if (SagittariusSystem.Instance.Translator != null)
			{
				var transData = SagittariusSystem.Instance.Translator.GetData();

				// Byte 0x6007 becomes 0x0C only for the SGCWE100 and SGCWE1000 translator types;
				// any other type, or no translator at all, gives 0x00.
				if (transData.Type == ENetworkDeviceType.SGCWE100 || transData.Type == ENetworkDeviceType.SGCWE1000)
				{
					this[LOW_ROM_BASE_ADDRESS + 7] = 0x0c;
				}
				else
				{
					this[LOW_ROM_BASE_ADDRESS + 7] = 0x00;
				}
			}
			else
			{
				this[LOW_ROM_BASE_ADDRESS + 7] = 0x00;
			}

			//childs devices. no child devices presented
			for (int i = LOW_ROM_BASE_ADDRESS + 8; i < LOW_ROM_BASE_ADDRESS + 520; i++)
			{
				// Covers 0x6008–0x6207, which is 64 entries of 8 bytes. The first byte of each
				// entry sits at an address divisible by 8 and gets 0xFF; the other seven bytes get
				// 0x00.
				this[i] = (byte)((i % 8) == 0 ? 0xFF : 0x00);
			}

			//group 1. all zones disabled
			int maskValue = 0;
			// maskValue counts modulo 4, so every fourth byte from 0x6642 gets the next single-bit
			// value: 0x6642=0x01, 0x6646=0x02, and so on up to 0x665E=0x80. That is eight writes
			// across the 29 bytes, and the bytes between keep their zero.
			byte bitPos = 0x01;
			for (int i = LOW_ROM_BASE_ADDRESS + 1602; i < LOW_ROM_BASE_ADDRESS + 1631; i++)
			{
				if ((maskValue % 4) == 0)
				{
					maskValue = 0;
					this[i] = bitPos;
					bitPos *= 2;
				}

				maskValue++;
			}

			//group 2. all zones diabled
			maskValue = 0;
			// Same pattern over the nine bytes 0x6663–0x666B, giving three writes: 0x6663=0x01,
			// 0x6667=0x02 and 0x666B=0x04.
			bitPos = 0x01;
			for (int i = LOW_ROM_BASE_ADDRESS + 1635; i < LOW_ROM_BASE_ADDRESS + 1644; i++)
			{
				if ((maskValue % 4) == 0)
				{
					maskValue = 0;
					this[i] = bitPos;
					bitPos *= 2;
				}

				maskValue++;
			}

			this[0x67a2] = 0x00;

			this[0x67a4] = 40;
			this[0x67a5] = 10;

			//clear child device types
			for (int i = 0x78c0; i < HIGH_ROM_MAX_ADDRESS; i++)
			{
				// The loop stops before HIGH_ROM_MAX_ADDRESS, so 0xFF fills 0x78C0–0x7FFE and
				// 0x7FFF keeps the zero from Array.Clear.
				this[i] = 0xFF;
			}

			this[0x7a9e] = 0xFF;
			this[0x7a9f] = 0xFF;
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}

		/// <summary>
		/// The plain enumerator is the base class, whose MoveNext returns false at once, so a
		/// foreach over a MemoryView yields no blocks. Block sequences come from the
		/// GetEnumerator_* methods below.
		/// </summary>
		public IEnumerator<DataBlock> GetEnumerator()
		{
			return new MemoryViewEnumerator(this);
		}

		public IEnumerator<DataBlock> GetEnumerator_TranslatorProgrammer(byte[] ChildDevData, out int blocksNumber)
		{
			return new MemoryViewEnumerator_TranslatorProgrammer(this, ChildDevData, out blocksNumber);
		}

		public IEnumerator<DataBlock> GetEnumerator_NetworkDeviceCleaner()
		{
			return new MemoryViewEnumerator_NetworkDeviceCleaner(this);
		}

		public IEnumerator<DataBlock> GetEnumerator_ExpanderProgrammer(Expander expander, byte[] ChildDevData, out int blocksNumber)
		{
			return new MemoryViewEnumerator_ExpanderProgrammer(expander, this, ChildDevData, out blocksNumber);
		}

		public IEnumerator<DataBlock> GetEnumerator_RouterProgrammer(out int blocksNumber)
		{
			return new MemoryViewEnumerator_RouterProgrammer(this, out blocksNumber);
		}

		public IEnumerator<DataBlock> GetEnumerator_RemoteProgrammer(out int blocksNumber)
		{
			return new MemoryViewEnumerator_RemoteProgrammer(this, out blocksNumber);
		}

		#endregion
	}
}
