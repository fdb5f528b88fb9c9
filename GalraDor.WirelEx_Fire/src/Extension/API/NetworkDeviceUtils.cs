/*
 * Turns a network device type into display data: a name, a description and four icons looked up in
 * the Resources_Protec table, plus the loop protocol for translators. ExpanderUtils and
 * TranslatorUtils first test the type's kind and then read the shared row in NetworkDeviceTable,
 * returning null when either check fails. Both fill the common fields through
 * NetworkDeviceTable.Fill. RouterUtils does not use the table and builds its data from the fixed
 * router stems.
 */
using System.Collections.Generic;
using System.Resources;
using GalraDor.WirelEx_Fire.Data;
using GalraDor.WirelEx_Fire.Extension.SystemMap;
using GalraDor.WirelEx_Fire.NetworkDevices;

namespace GalraDor.WirelEx_Fire.Extension.API
{
	public class ExpanderData
	{
		public string Name { get; internal set; }
		public string Description { get; internal set; }
		public DeviceImages Images { get; internal set; }
	}

	public class TranslatorData : ExpanderData
	{
		public ENetworkDeviceType Type { get; internal set; }

		/// <summary>Protocol of the fire panel's loop that the translator speaks.</summary>
		public string LoopProtocol { get; internal set; }
	}

	public class RouterData
	{
		public string Name { get; internal set; }
		public string Description { get; internal set; }
		public DeviceImages Images { get; internal set; }
	}

	/// <summary>
	/// The one table from network device type to its resource texts (stem + "_Name",
	/// "_Description") and icons (in NetworkDevices.Resources_Protec), and for translators the loop protocol.
	/// </summary>
	internal static class NetworkDeviceTable
	{
		internal const string ROUTER_STEM = "SGWR100";
		internal const string ROUTER_IMAGES = "SGWE";

		/// <summary>
		/// Row indexes are fixed: 0 is the text stem, 1 the image stem and 2 the loop protocol,
		/// which is null for expanders. Some types share stems, so SGW2W128_Notifier shows the same
		/// name and icons as SGW2W100_Notifier.
		/// </summary>
		internal static readonly Dictionary<ENetworkDeviceType, string[]> Rows = new Dictionary<ENetworkDeviceType, string[]>
		{
			// type: text stem, image stem, loop protocol
			{ ENetworkDeviceType.SGWE100_00, new[] { "SGWE100", "SGWE", null } },
			{ ENetworkDeviceType.SGWE100_FF, new[] { "SGWE100", "SGWE", null } },
			{ ENetworkDeviceType.SGCWE100, new[] { "SGCWE100", "SGWE", null } },
			{ ENetworkDeviceType.SGCWE1000, new[] { "SGCWE100", "SGWE", null } },
			{ ENetworkDeviceType.VW2W100_Vega, new[] { "VW2W100", "SGW2W", "Vega" } },
			{ ENetworkDeviceType.SGW2W100_Notifier, new[] { "SGW2W100_Notifier", "SGW2W", "Notifier" } },
			{ ENetworkDeviceType.SGW2W100_Hochiki, new[] { "SGW2W100_Hochiki", "SGW2W", "Hochiki" } },
			{ ENetworkDeviceType.SGW2W100_Protec, new[] { "SGW2W100_Protec", "SGW2W", "Protec" } },
			{ ENetworkDeviceType.VW2W128_Vega, new[] { "VW2W128", "SGW2W", "Vega" } },
			{ ENetworkDeviceType.SGW2W128_Notifier, new[] { "SGW2W100_Notifier", "SGW2W", "Notifier" } },
			{ ENetworkDeviceType.SGW2W128_Hochiki, new[] { "SGW2W100_Hochiki", "SGW2W", "Hochiki" } },
			{ ENetworkDeviceType.VW2W128EN_Vega, new[] { "VW2W128EN", "SGW2W", "Vega" } }
		};

		internal static ResourceManager Resources
		{
			get { return Resources_Protec.ResourceManager; }
		}

		/// <summary>
		/// Generic so the caller gets back its own derived type, such as a TranslatorData, and can
		/// set the extra fields afterwards without a cast. For example, "VW2W128" and "SGW2W" give
		/// the strings "VW2W128_Name" and "VW2W128_Description" and the icons "SGW2W16", "SGW2W32",
		/// "SGW2W16_bw" and "SGW2W32_bw".
		/// </summary>
		internal static T Fill<T>(T data, string textStem, string imageStem) where T : ExpanderData
		{
			data.Name = Resources.GetString(textStem + "_Name");
			data.Description = Resources.GetString(textStem + "_Description");
			data.Images = new DeviceImages(Resources, imageStem);
			return data;
		}
	}

	public static class ExpanderUtils
	{
		/// <summary>Null for a type that is not an expander's.</summary>
		public static ExpanderData GetData(ENetworkDeviceType type)
		{
			string[] row;
			// The kind test runs before the lookup, so a type that has a row but fails IsExpander
			// still gives null.
			if (!type.IsExpander() || !NetworkDeviceTable.Rows.TryGetValue(type, out row))
			{
				return null;
			}
			return NetworkDeviceTable.Fill(new ExpanderData(), row[0], row[1]);
		}

		public static ExpanderData GetData(Expander expander)
		{
			// A translator is passed to TranslatorUtils, so the result is a TranslatorData
			// carrying Type and LoopProtocol; any other expander gets plain ExpanderData for its
			// type, or null.
			Translator translator = expander as Translator;
			if (translator != null)
			{
				return TranslatorUtils.GetData(translator);
			}
			return GetData(expander.Type);
		}
	}

	public static class TranslatorUtils
	{
		/// <summary>Null for a type that is not a translator's; subtype is the loop devices count.</summary>
		public static TranslatorData GetData(ENetworkDeviceType type, byte subtype)
		{
			string[] row;
			if (!type.IsTranslator() || !NetworkDeviceTable.Rows.TryGetValue(type, out row))
			{
				return null;
			}
			// Type and LoopProtocol are set after Fill, because Fill only knows the ExpanderData
			// fields.
			TranslatorData data = NetworkDeviceTable.Fill(new TranslatorData(), row[0], row[1]);
			data.Type = type;
			data.LoopProtocol = row[2];
			return data;
		}

		public static TranslatorData GetData(this Translator translator)
		{
			return GetData(translator.Type, translator.Subtype);
		}
	}

	public static class RouterUtils
	{
		public static RouterData GetData(Router router)
		{
			ResourceManager resources = NetworkDeviceTable.Resources;
			return new RouterData
			{
				Name = resources.GetString(NetworkDeviceTable.ROUTER_STEM + "_Name"),
				Description = resources.GetString(NetworkDeviceTable.ROUTER_STEM + "_Description"),
				Images = new DeviceImages(resources, NetworkDeviceTable.ROUTER_IMAGES)
			};
		}
	}
}
