using GalraDor.WirelEx_Fire.Extension.API;
using GalraDor.WirelEx_Fire.Extension.SystemMap;
using GalraDor.WirelEx_Fire.IO.RS232;

namespace GalraDor.WirelEx_Fire.Pages.Events
{
	/// <summary>
	/// Service message row. Subtype 4 is the contamination value of child device FieldA, with
	/// the text for an optical chamber when the device measures contamination.
	/// </summary>
	internal class ServiceMessage8EventRow : EventRow
	{
		public ServiceMessage8EventRow(SagittariusEvent e) : base(e)
		{
			SetChildDeviceData(e);
		}

		protected override void SetEventMessage(SagittariusEvent e)
		{
			switch (e.Subtype)
			{
				case 4:
					ChildDevice childDevice = SagittariusSystemManager.Instance.GetChildDevice(e.NetworkDeviceNumber, e.FieldA);
					FSupportedAnalogValues values = ChildDeviceUtils.GetData(childDevice).SupportedAnalogValues;
					bool optical = (values & (FSupportedAnalogValues.Contamination_128 | FSupportedAnalogValues.Contamination_192)) != 0;
					EventText = Resources.GetString(optical ? "Event_8_4_Optical" : "Event_8_4_NotOptical");
					break;
			}
		}
	}
}
