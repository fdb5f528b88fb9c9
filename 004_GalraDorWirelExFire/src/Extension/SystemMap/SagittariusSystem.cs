using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using GalraDor.WirelEx_Fire.Data;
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

		/// <summary>
		/// Loads a project file, replacing the current system, then raises SystemLoaded. The file:
		/// <code>
		/// &lt;Project RoutingMode="Dynamic"&gt;                   (ERoutingMode_Extensions.Parse)
		///   &lt;Translator Type="SGCWE100" Subtype="3" RFAddress="1" Comment=""&gt;
		///     &lt;ChildDevice Number="1" Type="1" Subtype="0" RFAddress="4097" Parameters="0" Comment=""/&gt;
		///   &lt;/Translator&gt;
		///   &lt;Expander Number="1" Type="SGWE100_00" RFAddress="2" Comment=""&gt; ChildDevice... &lt;/Expander&gt;
		///   &lt;Router Number="0" Type="SGWE100_00" RFAddress="3" Comment=""/&gt;
		/// &lt;/Project&gt;
		/// </code>
		/// Types are parsed by ENetworkDeviceType_Extensions.ParseXML, numbers are decimal; an
		/// expander of a static system may nest its local static expanders. Comment is optional.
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
			SystemInterfaceEvents.FireSystemLoaded(this, EventArgs.Empty);
		}

		/// <summary>Removes the system, raising SystemCleared when there was one.</summary>
		public void Clear()
		{
			bool loaded = Translator != null || Expanders.Count > 0 || Routers.Count > 0;
			Translator = null;
			Expanders.Clear();
			Routers.Clear();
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

		private static void ReadNetworkDevice(NetworkDevice device, XmlElement element)
		{
			device.Number = element.HasAttribute("Number") ? XmlConvert.ToInt32(element.GetAttribute("Number")) : 0;
			device.Type = ENetworkDeviceType_Extensions.ParseXML(element.GetAttribute("Type"));
			device.RFAddress = XmlConvert.ToUInt16(element.GetAttribute("RFAddress"));
			device.Comment = element.GetAttribute("Comment");
		}
	}
}
