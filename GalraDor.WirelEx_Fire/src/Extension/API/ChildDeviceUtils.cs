using System;
using System.Collections.Generic;
using System.Linq;
using System.Resources;
using GalraDor.WirelEx_Fire.Extension.SystemMap;

namespace GalraDor.WirelEx_Fire.Extension.API
{
	[Flags]
	public enum FSupportedAnalogValues
	{
		None = 0,
		Smoke = 0x01,
		Temperature_Equation = 0x02,
		Temperature_Table = 0x04,
		Contamination_128 = 0x08,
		Contamination_192 = 0x10
	}

	/// <summary>What a child device is to the system: a detector, or a module that drives an output.</summary>
	public enum EChildDeviceKind
	{
		Unknown,
		Detector,
		Module
	}

	public class ChildDeviceData
	{
		public EChildDeviceKind Kind { get; internal set; }
		public string Name { get; internal set; }
		public string Description { get; internal set; }
		public DeviceImages Images { get; internal set; }
		public FSupportedAnalogValues SupportedAnalogValues { get; internal set; }
	}

	public class UnknownChildDeviceException : Exception
	{
		public UnknownChildDeviceException(byte type, byte subtype)
			: base(string.Format("Unknown child device type {0}, subtype {1}", type, subtype))
		{
		}
	}

	public static class ChildDeviceUtils
	{
		private class Row
		{
			public string TextStem;
			public string ImageStem;
			public FSupportedAnalogValues AnalogValues;
			public EChildDeviceKind Kind;

			public Row(string textStem, string imageStem, FSupportedAnalogValues analogValues, EChildDeviceKind kind)
			{
				TextStem = textStem;
				ImageStem = imageStem;
				AnalogValues = analogValues;
				Kind = kind;
			}
		}

		/// <summary>
		/// The one table from child device type byte to its resource texts (stem + "_Name",
		/// "_Description"), icon stem (in ChildDevices.Resources), analog values and kind: sounders,
		/// sirens, relays and output bases are modules, the others detectors.
		/// </summary>
		private static readonly Dictionary<byte, Row> Rows = new Dictionary<byte, Row>
		{
			{ 0x01, new Row("SG200", "SG_DETECTOR", FSupportedAnalogValues.Smoke | FSupportedAnalogValues.Temperature_Table | FSupportedAnalogValues.Contamination_128, EChildDeviceKind.Detector) },
			{ 0x02, new Row("SG350", "SG_DETECTOR", FSupportedAnalogValues.Temperature_Equation, EChildDeviceKind.Detector) },
			{ 0x03, new Row("SGCP100", "SGCP100", FSupportedAnalogValues.None, EChildDeviceKind.Detector) },
			{ 0x04, new Row("SGBE100", "SGBE100", FSupportedAnalogValues.None, EChildDeviceKind.Module) },
			{ 0x05, new Row("SGBD100", "SGBD100", FSupportedAnalogValues.None, EChildDeviceKind.Detector) },
			{ 0x06, new Row("SGLA100", "SGLA100", FSupportedAnalogValues.None, EChildDeviceKind.Module) },
			{ 0x07, new Row("SGMC200", "SGMC100", FSupportedAnalogValues.None, EChildDeviceKind.Module) },
			{ 0x08, new Row("SGMCB200", "SGMCB100", FSupportedAnalogValues.None, EChildDeviceKind.Module) },
			{ 0x09, new Row("SGMI200", "SGMI100", FSupportedAnalogValues.None, EChildDeviceKind.Module) },
			{ 0x0A, new Row("SGRS100", "SGRS100", FSupportedAnalogValues.None, EChildDeviceKind.Detector) },
			{ 0x0B, new Row("SGVA100", "SGVA100", FSupportedAnalogValues.None, EChildDeviceKind.Module) },
			{ 0x0C, new Row("SGVA100_RTR", "SGVA100", FSupportedAnalogValues.None, EChildDeviceKind.Module) },
			{ 0x0D, new Row("SGWCP100", "SGWCP100", FSupportedAnalogValues.None, EChildDeviceKind.Detector) },
			{ 0x0E, new Row("SGWS_MOD", "SGWS_MOD", FSupportedAnalogValues.None, EChildDeviceKind.Module) },
			{ 0x0F, new Row("SGFI200_D", "SGFI200", FSupportedAnalogValues.None, EChildDeviceKind.Detector) },
			{ 0x10, new Row("SG100", "SG100", FSupportedAnalogValues.Smoke | FSupportedAnalogValues.Contamination_192, EChildDeviceKind.Detector) },
			{ 0x11, new Row("LB200", "LB200", FSupportedAnalogValues.None, EChildDeviceKind.Module) }
		};

		/// <summary>Throws UnknownChildDeviceException for a type the table does not hold.</summary>
		public static ChildDeviceData GetData(byte type, byte subtype)
		{
			Row row;
			if (!Rows.TryGetValue(type, out row))
			{
				throw new UnknownChildDeviceException(type, subtype);
			}
			ResourceManager resources = ChildDevices.Resources.ResourceManager;
			return new ChildDeviceData
			{
				Name = resources.GetString(row.TextStem + "_Name"),
				Description = resources.GetString(row.TextStem + "_Description"),
				Images = new DeviceImages(resources, row.ImageStem),
				SupportedAnalogValues = row.AnalogValues,
				Kind = row.Kind
			};
		}

		/// <summary>A missing device or an unknown type gives the Unknown entry.</summary>
		public static ChildDeviceData GetData(ChildDevice device)
		{
			if (device != null && Rows.ContainsKey(device.Type))
			{
				return GetData(device.Type, device.Subtype);
			}
			ResourceManager resources = ChildDevices.Resources.ResourceManager;
			return new ChildDeviceData
			{
				Name = resources.GetString("Unknown_Indication"),
				Images = new DeviceImages(resources, "Unknown"),
				SupportedAnalogValues = FSupportedAnalogValues.None
			};
		}
	}

	public static class AnalogValueUtils
	{
		/// <summary>Degrees Celsius by raw reading: half a degree a step from -20 °C.</summary>
		public static readonly int[] TemperatureTable = BuildTable(-20);

		/// <summary>Degrees Celsius by raw reading of a high-temperature device: half a degree a step from 0 °C.</summary>
		public static readonly int[] HighTemperatureTable = BuildTable(0);

		/// <summary>Degrees Celsius of a raw reading: half a degree a step from -20 °C.</summary>
		public static int ComputeRealTemperatureEquation(int raw)
		{
			return raw / 2 - 20;
		}

		private static int[] BuildTable(int offset)
		{
			int[] table = new int[256];
			for (int raw = 0; raw < table.Length; raw++)
			{
				table[raw] = raw / 2 + offset;
			}
			return table;
		}
	}

	/// <summary>
	/// A device's manual in one language: the PDF file DeviceName_xx.pdf (xx the two-letter
	/// language code) in Settings.ManualsFolder.
	/// </summary>
	public class UserManualData
	{
		public string DeviceName { get; set; }
		public System.Globalization.CultureInfo Language { get; set; }

		public string FilePath
		{
			get { return System.IO.Path.Combine(Settings.ManualsFolder, DeviceName + "_" + Language.TwoLetterISOLanguageName + ".pdf"); }
		}

		/// <summary>The manuals of a device found in the folder, by language code.</summary>
		public static UserManualData[] Find(string deviceName)
		{
			List<UserManualData> manuals = new List<UserManualData>();
			if (System.IO.Directory.Exists(Settings.ManualsFolder))
			{
				foreach (string file in System.IO.Directory.GetFiles(Settings.ManualsFolder, deviceName + "_??.pdf").OrderBy(f => f))
				{
					string code = System.IO.Path.GetFileNameWithoutExtension(file).Substring(deviceName.Length + 1);
					try
					{
						manuals.Add(new UserManualData { DeviceName = deviceName, Language = new System.Globalization.CultureInfo(code) });
					}
					catch (System.Globalization.CultureNotFoundException)
					{
					}
				}
			}
			return manuals.ToArray();
		}
	}
}
