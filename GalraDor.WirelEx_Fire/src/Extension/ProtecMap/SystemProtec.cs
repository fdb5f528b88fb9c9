using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using GalraDor.Sagittarius.RS232API;
using GalraDor.Sagittarius.RS232Protocol;
using GalraDor.WirelEx_Fire.Data;
using GalraDor.WirelEx_Fire.Extension.SystemMap;

namespace GalraDor.WirelEx_Fire.Extension.ProtecMap
{
	/// <summary>
	/// The system as read from the connected unit: its central node, the expanders 1..15 its
	/// address table holds, and the child device slots of each. Only what was read is here.
	/// </summary>
	public class SystemProtec
	{
		/// <summary>The first byte of child slot n (from 1) holds type | subtype &lt;&lt; 5; 0xFF is an erased slot.</summary>
		public const int CHILD_ENTRY_SIZE = 8;

		private readonly ExpanderProtec[] expanders = new ExpanderProtec[Limits.TOTAL_EXPANDERS_NUMBER];

		public CentralNodeProtec CentralNode { get; private set; }

		/// <summary>Null when the unit's address table does not hold the expander, or it did not answer.</summary>
		public ExpanderProtec GetExpander(byte number)
		{
			return number < expanders.Length ? expanders[number] : null;
		}

		/// <summary>Null for an erased slot or a node that was not read; expander 0 is the central node.</summary>
		public ChildDeviceProtec GetChildDevice(int ownerExpanderCardinalAddress, int cardinalAddress)
		{
			NodeProtec node = ownerExpanderCardinalAddress == 0 ? (NodeProtec)CentralNode : GetExpander((byte)ownerExpanderCardinalAddress);
			if (node == null || cardinalAddress < 1 || cardinalAddress > node.ChildDevices.Length)
			{
				return null;
			}
			return node.ChildDevices[cardinalAddress - 1];
		}

		/// <summary>
		/// Reads the unit in an open PC session: the central node's device type and subtype, its
		/// child table; then, for each expander whose entry in the address table is programmed
		/// (first byte neither 0 nor erased), its device type and child table over the radio link.
		/// An expander that does not answer is left out.
		/// </summary>
		public static SystemProtec Read(SagittariusRS232API api, BackgroundWorker worker)
		{
			SystemProtec system = new SystemProtec();
			ENetworkDeviceType type = (ENetworkDeviceType)api.GetDeviceType(worker);
			CentralNodeProtec centralNode = type.IsTranslator() ? (CentralNodeProtec)new TranslatorProtec() : new ConventionalExpanderProtec();
			centralNode.Type = type;
			centralNode.SubType = api.GetNetworkDeviceRFSubtype(worker);
			centralNode.SetChildDevices(ReadChildTable((address, size) => api.GetROMMemoryData(worker, address, size)));
			system.CentralNode = centralNode;

			ushort[] addressTable = api.GetStaticAddressTable(worker);
			for (byte number = 1; number < system.expanders.Length; number++)
			{
				ushort rfAddress = addressTable[number];
				if ((rfAddress >> 8) == 0 || (rfAddress >> 8) == 0xFF)
				{
					continue;
				}
				try
				{
					ExpanderProtec expander = new ExpanderProtec();
					expander.Type = (ENetworkDeviceType)api.GetRemoteROMMemoryData(worker, AddressTable.ROM_DEVICE_TYPE, 1, rfAddress, number)[0];
					expander.SetChildDevices(ReadChildTable((address, size) => api.GetRemoteROMMemoryData(worker, address, size, rfAddress, number)));
					system.expanders[number] = expander;
				}
				catch (Exception e) when (e is NoRemoteAnswerException || e is ArgumentException)
				{
				}
			}
			return system;
		}

		/// <summary>
		/// The child table, 8 bytes a child from ROM 0x6008, through read(address, size): in two
		/// halves, as a read carries at most 255 bytes.
		/// </summary>
		internal static byte[] ReadChildTable(Func<ushort, byte, byte[]> read)
		{
			const byte half = Limits.MAX_CHILD_DEVICES_NUMBER * CHILD_ENTRY_SIZE / 2;
			ushort first = AddressTable.ROM_CHILD_DEVICES_RF_TABLE + CHILD_ENTRY_SIZE;
			return read(first, half).Concat(read((ushort)(first + half), half)).ToArray();
		}
	}

	/// <summary>A node read from the unit, with its 32 child device slots (null when erased).</summary>
	public abstract class NodeProtec
	{
		protected NodeProtec()
		{
			ChildDevices = new ChildDeviceProtec[Limits.MAX_CHILD_DEVICES_NUMBER];
		}

		public ENetworkDeviceType Type { get; set; }

		public ChildDeviceProtec[] ChildDevices { get; private set; }

		/// <summary>Takes the child devices from the child table as read.</summary>
		internal void SetChildDevices(byte[] table)
		{
			for (int i = 0; i < ChildDevices.Length; i++)
			{
				byte entry = table[i * SystemProtec.CHILD_ENTRY_SIZE];
				ChildDevices[i] = entry == 0xFF ? null : new ChildDeviceProtec((byte)(entry & 0x1F), (byte)(entry >> 5));
			}
		}
	}

	/// <summary>The unit the program is connected to.</summary>
	public abstract class CentralNodeProtec : NodeProtec
	{
		public byte SubType { get; set; }
	}

	public class TranslatorProtec : CentralNodeProtec
	{
	}

	/// <summary>A central node whose device type is not a translator's.</summary>
	public class ConventionalExpanderProtec : CentralNodeProtec
	{
	}

	public class ExpanderProtec : NodeProtec
	{
	}

	public class ChildDeviceProtec
	{
		public ChildDeviceProtec(byte deviceType, byte deviceSubType)
		{
			DeviceType = deviceType;
			DeviceSubType = deviceSubType;
		}

		public byte DeviceType { get; private set; }

		public byte DeviceSubType { get; private set; }
	}

	/// <summary>A child device position: its expander (0: the central node) and its number.</summary>
	public class WirelessPositionProtec
	{
		public WirelessPositionProtec(int ownerExpanderCardinalAddress, int cardinalAddress)
		{
			OwnerExpanderCardinalAddress = ownerExpanderCardinalAddress;
			CardinalAddress = cardinalAddress;
		}

		public int OwnerExpanderCardinalAddress { get; private set; }

		public int CardinalAddress { get; private set; }

		/// <summary>Every position that holds a child device in the project or on the unit, in order.</summary>
		public static WirelessPositionProtec[] GenerateWirelessPositions(SagittariusSystem project, SystemProtec read)
		{
			List<WirelessPositionProtec> positions = new List<WirelessPositionProtec>();
			for (int expander = 0; expander < Limits.TOTAL_EXPANDERS_NUMBER; expander++)
			{
				Expander owner = expander == 0 ? project.Translator : project.Expanders.FirstOrDefault(e => e.Number == expander);
				for (int number = 1; number <= Limits.MAX_CHILD_DEVICES_NUMBER; number++)
				{
					if ((owner != null && owner.LocalChildDevices.Any(c => c.Number == number)) || read.GetChildDevice(expander, number) != null)
					{
						positions.Add(new WirelessPositionProtec(expander, number));
					}
				}
			}
			return positions.ToArray();
		}
	}
}
