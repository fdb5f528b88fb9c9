using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using GalraDor.WirelEx_Fire.Data;
using GalraDor.WirelEx_Fire.Extension.API;
using GalraDor.WirelEx_Fire.Extension.SystemMap.RemoteConfiguration;
using GalraDor.WirelEx_Fire.InterfaceEvents;

namespace GalraDor.WirelEx_Fire.Extension.SystemMap
{
	/// <summary>
	/// The loaded system: translator, expanders, routers and their child devices.
	/// </summary>
	public class SagittariusSystem
	{
		private static readonly SagittariusSystem instance = new SagittariusSystem();

		private SagittariusSystem()
		{
			Expanders = new List<Expander>();
			Routers = new List<Router>();
			MasterDetectors = new List<MasterDetector>();
			SlaveModules = new SlaveModuleCollection();
			TranslatorTable = new TranslatorTable(null);
		}

		public static SagittariusSystem Instance
		{
			get { return instance; }
		}

		public ERoutingMode RoutingMode { get; private set; }

		/// <summary>Null while no system is loaded.</summary>
		public Translator Translator { get; private set; }

		public List<Expander> Expanders { get; private set; }

		public List<Router> Routers { get; private set; }

		/// <summary>The loop addresses of the translator and its child devices.</summary>
		public TranslatorTable TranslatorTable { get; private set; }

		/// <summary>The detectors among the child devices, each with its associated module.</summary>
		public List<MasterDetector> MasterDetectors { get; private set; }

		/// <summary>The modules among the child devices.</summary>
		public SlaveModuleCollection SlaveModules { get; private set; }

		/// <summary>The modules no detector is associated with.</summary>
		public SlaveModuleCollection FreeSlaveModules
		{
			get
			{
				SlaveModuleCollection free = new SlaveModuleCollection();
				foreach (SlaveModule module in SlaveModules.Where(m => !MasterDetectors.Any(d => d.SlaveModule == m)))
				{
					free.Add(module);
				}
				return free;
			}
		}

		public bool IsLoaded
		{
			get { return Translator != null || Expanders.Count > 0 || Routers.Count > 0; }
		}

		public void ClearAssociations()
		{
			foreach (MasterDetector detector in MasterDetectors)
			{
				detector.SlaveModule = null;
			}
		}

		/// <summary>
		/// Loads a project file, replacing the current system, then raises SystemLoaded. The file:
		/// <code>
		/// &lt;Project RoutingMode="Dynamic"&gt;                   (ERoutingMode_Extensions.Parse)
		///   &lt;Translator Type="SGCWE100" Subtype="3" RFAddress="1" Comment=""&gt;
		///     &lt;ChildDevice Number="1" Type="1" Subtype="0" RFAddress="4097" Parameters="0" Comment=""/&gt;
		///   &lt;/Translator&gt;
		///   &lt;Expander Number="1" Type="SGWE100_00" RFAddress="2" Comment=""&gt; ChildDevice... &lt;/Expander&gt;
		///   &lt;Router Number="0" Type="SGWE100_00" RFAddress="3" Comment=""/&gt;
		///   &lt;Association DetectorExpander="1" Detector="1" ModuleExpander="0" Module="2"/&gt;
		///   &lt;TranslatorTable BaseDevicesLoopAddress="1"&gt; &lt;Row Index="1" Device="1"/&gt; &lt;/TranslatorTable&gt;
		/// &lt;/Project&gt;
		/// </code>
		/// Types are parsed by ENetworkDeviceType_Extensions.ParseXML, numbers are decimal; an
		/// expander of a static system may nest its local static expanders. Comment is optional.
		/// Child devices are detectors or modules by their type (ChildDeviceUtils); an Association
		/// pairs a detector with a module, each by its expander (0: the translator) and number.
		/// TranslatorTable places the translator's child devices (by number) in its rows; it may
		/// also set SeparatedDevicesAddress="true" with BaseDetectorsLoopAddress and
		/// BaseModulesLoopAddress. Without it the table is auto-filled from loop address 1.
		/// A file that is not such a project throws InvalidDataException and leaves the current
		/// system as it is.
		/// </summary>
		public void Load(string path)
		{
			XmlDocument document = new XmlDocument();
			ERoutingMode routingMode;
			Translator translator;
			List<Expander> expanders = new List<Expander>();
			List<Router> routers = new List<Router>();
			List<MasterDetector> detectors = new List<MasterDetector>();
			SlaveModuleCollection modules = new SlaveModuleCollection();
			TranslatorTable table;
			try
			{
				document.Load(path);
				XmlElement root = document.DocumentElement;
				if (root.Name != "Project")
				{
					throw new InvalidDataException("Not a project file: " + path);
				}
				routingMode = ERoutingMode_Extensions.Parse(root.GetAttribute("RoutingMode"));
				XmlElement translatorElement = (XmlElement)root.SelectSingleNode("Translator");
				translator = translatorElement == null ? null : ReadExpander(new Translator(), translatorElement, null, expanders);
				if (translator != null)
				{
					translator.Subtype = XmlConvert.ToByte(translatorElement.GetAttribute("Subtype"));
				}
				foreach (XmlElement element in root.SelectNodes("Expander"))
				{
					ReadExpander(new Expander(), element, null, expanders);
				}
				foreach (XmlElement element in root.SelectNodes("Router"))
				{
					Router router = new Router();
					ReadNetworkDevice(router, element);
					routers.Add(router);
				}
				ReadAssociations(root, translator, expanders, detectors, modules);
				table = ReadTranslatorTable((XmlElement)root.SelectSingleNode("TranslatorTable"), translator);
			}
			catch (Exception e) when (e is XmlException || e is FormatException || e is OverflowException)
			{
				throw new InvalidDataException("Not a project file: " + path, e);
			}

			Clear();
			RoutingMode = routingMode;
			Translator = translator;
			Expanders.AddRange(expanders);
			Routers.AddRange(routers);
			TranslatorTable = table;
			MasterDetectors.AddRange(detectors);
			foreach (SlaveModule module in modules)
			{
				SlaveModules.Add(module);
			}
			SystemInterfaceEvents.FireSystemLoaded(this, EventArgs.Empty);
		}

		/// <summary>Removes the system, raising SystemCleared when there was one.</summary>
		public void Clear()
		{
			bool loaded = IsLoaded;
			Translator = null;
			Expanders.Clear();
			Routers.Clear();
			MasterDetectors.Clear();
			SlaveModules.Clear();
			TranslatorTable = new TranslatorTable(null);
			if (loaded)
			{
				SystemInterfaceEvents.FireSystemCleared(this, EventArgs.Empty);
			}
		}

		private static T ReadExpander<T>(T expander, XmlElement element, Expander parent, List<Expander> expanders) where T : Expander
		{
			expander.ParentExpander = parent;
			ReadNetworkDevice(expander, element);
			if (!(expander is Translator))
			{
				expanders.Add(expander);
			}
			foreach (XmlElement childElement in element.SelectNodes("ChildDevice"))
			{
				ChildDevice child = new ChildDevice();
				child.ParentExpander = expander;
				child.Number = XmlConvert.ToInt32(childElement.GetAttribute("Number"));
				child.Type = XmlConvert.ToByte(childElement.GetAttribute("Type"));
				child.Subtype = XmlConvert.ToByte(childElement.GetAttribute("Subtype"));
				child.RFAddress = XmlConvert.ToUInt16(childElement.GetAttribute("RFAddress"));
				child.Parameters = XmlConvert.ToByte(childElement.GetAttribute("Parameters"));
				child.Comment = childElement.GetAttribute("Comment");
				expander.LocalChildDevices.Add(child);
			}
			foreach (XmlElement staticElement in element.SelectNodes("Expander"))
			{
				expander.LocalStaticExpanders.Add(ReadExpander(new Expander(), staticElement, expander, expanders));
			}
			return expander;
		}

		private static void ReadAssociations(XmlElement root, Translator translator, List<Expander> expanders,
			List<MasterDetector> detectors, SlaveModuleCollection modules)
		{
			foreach (Expander expander in new Expander[] { translator }.Where(t => t != null).Concat(expanders))
			{
				foreach (ChildDevice child in expander.LocalChildDevices)
				{
					EChildDeviceKind kind = ChildDeviceUtils.GetData(child).Kind;
					if (kind == EChildDeviceKind.Detector)
						detectors.Add(new MasterDetector(child));
					else if (kind == EChildDeviceKind.Module)
						modules.Add(new SlaveModule(child));
				}
			}
			foreach (XmlElement element in root.SelectNodes("Association"))
			{
				MasterDetector detector = detectors.FirstOrDefault(d => d.ExpanderNumber == XmlConvert.ToInt32(element.GetAttribute("DetectorExpander"))
					&& d.DeviceNumber == XmlConvert.ToInt32(element.GetAttribute("Detector")));
				SlaveModule module = modules.FirstOrDefault(m => m.ExpanderNumber == XmlConvert.ToInt32(element.GetAttribute("ModuleExpander"))
					&& m.DeviceNumber == XmlConvert.ToInt32(element.GetAttribute("Module")));
				if (detector == null || module == null)
				{
					throw new FormatException("An association names no detector or no module of the system.");
				}
				detector.SlaveModule = module;
			}
		}

		private static TranslatorTable ReadTranslatorTable(XmlElement element, Translator translator)
		{
			TranslatorTable table = new TranslatorTable(translator);
			if (translator == null)
			{
				return table;
			}
			if (element == null)
			{
				table.ForceAutoFill();
				return table;
			}
			table.SeparatedDevicesAddress = element.GetAttribute("SeparatedDevicesAddress") == "true";
			table.BaseDevicesLoopAddress = ByteAttribute(element, "BaseDevicesLoopAddress", table.BaseDevicesLoopAddress);
			table.BaseDetectorsLoopAddress = ByteAttribute(element, "BaseDetectorsLoopAddress", table.BaseDetectorsLoopAddress);
			table.BaseModulesLoopAddress = ByteAttribute(element, "BaseModulesLoopAddress", table.BaseModulesLoopAddress);
			table[0].Type = TranslatorTable.Row.RowType.Translator;
			foreach (XmlElement rowElement in element.SelectNodes("Row"))
			{
				int number = XmlConvert.ToInt32(rowElement.GetAttribute("Device"));
				ChildDevice device = translator.ChildDevices.FirstOrDefault(d => d.Number == number);
				int index = XmlConvert.ToInt32(rowElement.GetAttribute("Index"));
				if (device == null || index < 1 || index > translator.ChildDevices.Capacity)
				{
					throw new FormatException("A translator table row names no child device of the translator or no row.");
				}
				table[index].SetDevice(device);
			}
			table.UpdateGaps();
			return table;
		}

		private static byte ByteAttribute(XmlElement element, string name, byte defaultValue)
		{
			return element.HasAttribute(name) ? XmlConvert.ToByte(element.GetAttribute(name)) : defaultValue;
		}

		private static void ReadNetworkDevice(NetworkDevice device, XmlElement element)
		{
			device.Number = element.HasAttribute("Number") ? XmlConvert.ToInt32(element.GetAttribute("Number")) : 0;
			device.Type = ENetworkDeviceType_Extensions.ParseXML(element.GetAttribute("Type"));
			device.RFAddress = XmlConvert.ToUInt16(element.GetAttribute("RFAddress"));
			device.Comment = element.GetAttribute("Comment");
		}
	}
}
