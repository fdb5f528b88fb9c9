using System;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using GalraDor.WirelEx_Fire.Extension.API;
using GalraDor.WirelEx_Fire.Extension.SystemMap;
using GalraDor.WirelEx_Fire.IO.RS232;

namespace GalraDor.WirelEx_Fire.Pages.Events
{
	/// <summary>
	/// Grid row of one event: icon, device, device address, event text and time. The constructor
	/// builds the five cells and sets the text through SetEventMessage; subclasses fill the device
	/// data for the subtypes that name a device.
	/// </summary>
	internal abstract class EventRow : DataGridViewRow
	{
		protected EventRow(SagittariusEvent e)
		{
			Cells.Add(new DataGridViewImageCell());
			for (int i = 0; i < 4; i++)
			{
				Cells.Add(new DataGridViewTextBoxCell());
			}
			DeviceName = Resources.GetString("Cell_UnknownDevice");
			Cells[4].Value = DateTime.Now.ToString();
			SetEventMessage(e);
		}

		/// <summary>The texts of Localization.Events.</summary>
		protected static ResourceManager Resources
		{
			get { return Localization.Events.ResourceManager; }
		}

		public Image SmallImage { get; set; }

		public Image LargeImage { get; set; }

		public string DeviceName
		{
			get { return (string)Cells[1].Value; }
			set { Cells[1].Value = value; }
		}

		public string DeviceAddress
		{
			get { return (string)Cells[2].Value; }
			set { Cells[2].Value = value; }
		}

		public string EventText
		{
			get { return (string)Cells[3].Value; }
			set { Cells[3].Value = value; }
		}

		/// <summary>The kind of event the row reports: Info unless the row says otherwise.</summary>
		protected CompactEventData.ECompactEventType CompactEventType { get; set; }

		public virtual CompactEventData CompactEventData
		{
			get { return new CompactEventData { EventType = CompactEventType }; }
		}

		/// <summary>Shows the small or the large icon as Settings.UseSmallIcons says.</summary>
		public void RefreshIconSize()
		{
			Cells[0].Value = Settings.UseSmallIcons ? SmallImage : LargeImage;
			Height = Settings.UseSmallIcons ? 20 : 36;
		}

		protected abstract void SetEventMessage(SagittariusEvent e);

		/// <summary>Network device 0 is the translator, then expanders, from Router0 the routers.</summary>
		protected virtual void SetNetworkDeviceData(SagittariusEvent e)
		{
			if (!e.IsUnknownSystem)
			{
				if (e.NetworkDeviceNumber == 0)
					SetTranslatorData(e);
				else if (e.NetworkDeviceNumber < (byte)SagittariusNetworkDeviceType.Router0)
					SetExpanderData(e);
				else
					SetRouterData(e);
			}
			RefreshIconSize();
		}

		protected virtual void SetTranslatorData(SagittariusEvent e)
		{
			Translator translator = SagittariusSystem.Instance.Translator;
			if (translator != null)
			{
				TranslatorData data = TranslatorUtils.GetData(translator);
				SetDevice(data.Images, data.Name, translator);
			}
		}

		protected virtual void SetExpanderData(SagittariusEvent e)
		{
			Expander expander = SagittariusSystemManager.Instance.GetExpander(e.NetworkDeviceNumber);
			if (expander != null)
			{
				ExpanderData data = ExpanderUtils.GetData(expander);
				SetDevice(data.Images, data.Name, expander);
			}
		}

		protected virtual void SetRouterData(SagittariusEvent e)
		{
			Router router = SagittariusSystemManager.Instance.GetRouter(e.NetworkDeviceNumber);
			if (router != null)
			{
				RouterData data = RouterUtils.GetData(router);
				SetDevice(data.Images, data.Name, router);
			}
		}

		/// <summary>The child device FieldA of the event's network device.</summary>
		protected virtual void SetChildDeviceData(SagittariusEvent e)
		{
			if (!e.IsUnknownSystem)
			{
				ChildDevice childDevice = SagittariusSystemManager.Instance.GetChildDevice(e.NetworkDeviceNumber, e.FieldA);
				if (childDevice != null)
				{
					ChildDeviceData data = ChildDeviceUtils.GetData(childDevice);
					SetDevice(data.Images, data.Name, childDevice);
				}
			}
			RefreshIconSize();
		}

		private void SetDevice(DeviceImages images, string name, RFDevice device)
		{
			SmallImage = images.SmallIcon;
			LargeImage = images.LargeIcon;
			DeviceName = name;
			DeviceAddress = Convert.ToString(device.RFAddress);
		}

		/// <summary>
		/// Reports the row as Fault or FaultRestored and colours it with the fault colours when
		/// Settings asks for it, as tampers are.
		/// </summary>
		protected void MarkFault(bool restored)
		{
			CompactEventType = restored ? CompactEventData.ECompactEventType.FaultRestored : CompactEventData.ECompactEventType.Fault;
			if (Settings.EventsHighlightAlarmsAndFaults)
			{
				foreach (DataGridViewCell cell in Cells)
				{
					cell.Style.BackColor = restored ? Settings.Color_FaultRestored : Settings.Color_Fault;
				}
			}
		}

		/// <summary>The event text: the restored variant of key when the event is a restore and one exists.</summary>
		protected static string GetText(string key, bool restored)
		{
			return (restored ? Resources.GetString(key + "_restored") : null) ?? Resources.GetString(key);
		}
	}

	internal static class EventRowFactory
	{
		public static DataGridViewRow[] CreateRows(SagittariusEvent e)
		{
			switch (e.Type)
			{
				case SagittariusEvent.ESagittariusEventType.ArmingsDisarmings:
					return new DataGridViewRow[] { new ArmingsDisarmingsEventRow(e) };
				case SagittariusEvent.ESagittariusEventType.ChildDeviceAlarm:
					return new DataGridViewRow[] { new ChildDeviceAlarmEventRow(e) };
				case SagittariusEvent.ESagittariusEventType.ChildDeviceFault:
					return new DataGridViewRow[] { new ChildDeviceFaultEventRow(e) };
				case SagittariusEvent.ESagittariusEventType.NetworkDeviceFault:
					return new DataGridViewRow[] { new NetworkDeviceFaultEventRow(e) };
				case SagittariusEvent.ESagittariusEventType.NetworkDevicesProgramming:
					return new DataGridViewRow[] { new NetworkDevicesProgrammingEventRow(e) };
				case SagittariusEvent.ESagittariusEventType.PowerOn:
					return new DataGridViewRow[] { new PowerOnEventRow(e) };
				case SagittariusEvent.ESagittariusEventType.OutputsActivation:
					return new DataGridViewRow[] { new OutputsActivationEventRow(e) };
				case SagittariusEvent.ESagittariusEventType.Tamper:
					return new DataGridViewRow[] { new TampersEventRow(e) };
				case SagittariusEvent.ESagittariusEventType.ServiceMessage8:
					return new DataGridViewRow[] { new ServiceMessage8EventRow(e) };
				default:
					return null;
			}
		}
	}
}
