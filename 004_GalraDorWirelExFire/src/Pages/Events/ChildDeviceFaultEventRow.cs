using GalraDor.WirelEx_Fire.IO.RS232;

namespace GalraDor.WirelEx_Fire.Pages.Events
{
	/// <summary>
	/// Child device fault event row: the child device FieldA of the network device, highlighted
	/// and reported as Fault or FaultRestored like a tamper.
	/// </summary>
	internal class ChildDeviceFaultEventRow : EventRow
	{
		private bool isRestored;

		public ChildDeviceFaultEventRow(SagittariusEvent e) : base(e)
		{
			isRestored = e.IsRestored;
			HighlightFault(isRestored);
			SetChildDeviceData(e);
		}

		protected override void SetEventMessage(SagittariusEvent e)
		{
			if (e.Subtype <= 6)
			{
				EventText = GetText("Event_2_" + e.Subtype, e.IsRestored);
			}
		}

		public override CompactEventData CompactEventData
		{
			get
			{
				var data = base.CompactEventData;
				data.EventType = isRestored ? CompactEventData.ECompactEventType.FaultRestored : CompactEventData.ECompactEventType.Fault;
				return data;
			}
		}
	}
}
