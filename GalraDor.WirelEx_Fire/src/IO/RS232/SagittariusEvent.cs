using System;

namespace GalraDor.WirelEx_Fire.IO.RS232
{
	/// <summary>
	/// One entry of the unit's event ring.
	/// </summary>
	public class SagittariusEvent
	{
		public enum ESagittariusEventType : byte
		{
			ArmingsDisarmings = 0,
			ChildDeviceAlarm = 1,
			ChildDeviceFault = 2,
			NetworkDeviceFault = 3,
			NetworkDevicesProgramming = 4,
			PowerOn = 5,
			OutputsActivation = 6,
			Tamper = 7,
			ServiceMessage8 = 8
		}

		public const byte RESTORED_FLAG = 0x80;
		public const byte UNKNOWN_SYSTEM_FLAG = 0x40;
		public const byte TYPE_MASK = 0x0F;

		public ESagittariusEventType Type { get; private set; }
		public byte Subtype { get; private set; }
		public int NetworkDeviceNumber { get; private set; }
		public byte FieldA { get; private set; }
		public byte FieldB { get; private set; }
		public byte FieldU { get; private set; }
		public byte FieldSt { get; private set; }
		public byte DeviceType { get; private set; }
		public bool IsRestored { get; private set; }
		public bool IsUnknownSystem { get; private set; }

		/// <summary>
		/// Decodes an 8-byte record of the event ring:
		/// <code>
		/// [0] type (bits 0-3, 0..8) | RESTORED_FLAG (bit 7) | UNKNOWN_SYSTEM_FLAG (bit 6: the
		///     event comes from a unit of another system)
		/// [1] subtype   [2] network device number   [3] field A   [4] field B
		/// [5] field U   [6] field St                [7] device type
		/// </code>
		/// An erased slot (0xFF), a type above 8 or a record of another length is not an event:
		/// null.
		/// </summary>
		public static SagittariusEvent Parse(byte[] data)
		{
			if (data == null || data.Length != 8 || data[0] == 0xFF || (data[0] & TYPE_MASK) > (byte)ESagittariusEventType.ServiceMessage8)
			{
				return null;
			}
			return new SagittariusEvent
			{
				Type = (ESagittariusEventType)(data[0] & TYPE_MASK),
				IsRestored = (data[0] & RESTORED_FLAG) != 0,
				IsUnknownSystem = (data[0] & UNKNOWN_SYSTEM_FLAG) != 0,
				Subtype = data[1],
				NetworkDeviceNumber = data[2],
				FieldA = data[3],
				FieldB = data[4],
				FieldU = data[5],
				FieldSt = data[6],
				DeviceType = data[7]
			};
		}

		public override string ToString()
		{
			return string.Format("{0}.{1}{2} N={3} A={4} B={5} U={6} St={7} T={8}{9}", Type, Subtype, IsRestored ? " restored" : "",
				NetworkDeviceNumber, FieldA, FieldB, FieldU, FieldSt, DeviceType, IsUnknownSystem ? " (unknown system)" : "");
		}
	}

	public static class SagittariusEventSubtypes
	{
		public enum PowerOnEvent : byte
		{
			BoardsInitializationCompleted = 0,
			MainUnitSerial = 1
		}

		public enum NetworkDevicesProgrammingEvent : byte
		{
			NetworkDevicesProgrammingEnabled = 0,
			NetworkDevicesProgrammingDisabled = 1,
			NetworkDevicesProgrammingEnded = 2,
			ChildDeviceProgrammed = 3,
			ChildDevicesProgrammed = 4,
			ChildDeviceProgrammingError = 5,
			ChildDeviceProgrammingCouldNotStart = 6,
			ChildDeviceProgrammingIncomplete = 7
		}

		public enum OutputsActivationEvent : byte
		{
			DigitalOutputActivation = 0,
			RelayBoardRelayActivation = 1,
			DigitalOutputActivationGroup = 2,
			RelayBoardRelayActivationGroup = 3,
			DigitalOutputActivationGroupZone = 4,
			RelayBoardRelayActivationGroupZone = 5,
			InfraredGeneratorActivation = 6
		}

		public enum TampersEvent : byte
		{
			DetectorTampered = 0,
			CallPointTampered = 1,
			SirenTampered = 2,
			RepeaterTampered = 3,
			RouterDetectorTampered = 4,
			RouterCallPointTampered = 5
		}
	}

	/// <summary>Field St of a power-on event: the kind of network device.</summary>
	public enum SagittariusEventNetworkDeviceFields : byte
	{
		Translator = 0,
		Router = 1
	}

	/// <summary>Device type field of an event.</summary>
	public enum SagittariusEventDeviceTypeFields : byte
	{
		Unknown = 0
	}

	/// <summary>Network device numbers: routers start at Router0.</summary>
	public enum SagittariusNetworkDeviceType : byte
	{
		Router0 = 16
	}

	/// <summary>The kind of an event row, for a compact listing of the events.</summary>
	public class CompactEventData
	{
		public enum ECompactEventType
		{
			Info,
			Alarm,
			AlarmRestored,
			Fault,
			FaultRestored
		}

		public ECompactEventType EventType { get; set; }
	}
}
