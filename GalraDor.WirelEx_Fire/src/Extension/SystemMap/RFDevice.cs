using System.ComponentModel;

namespace GalraDor.WirelEx_Fire.Extension.SystemMap
{
	/// <summary>
	/// A device on the radio network: a network device or a child device.
	/// </summary>
	public abstract class RFDevice : INotifyPropertyChanged
	{
		private bool needProgramming;
		private string comment = "";

		public event PropertyChangedEventHandler PropertyChanged;

		public ushort RFAddress { get; set; }

		/// <summary>The expander the device hangs from; null for a device at the top.</summary>
		public Expander ParentExpander { get; set; }

		public bool NeedProgramming
		{
			get { return needProgramming; }
			set
			{
				needProgramming = value;
				OnPropertyChanged("NeedProgramming");
			}
		}

		public string Comment
		{
			get { return comment; }
			set
			{
				comment = value;
				OnPropertyChanged("Comment");
			}
		}

		private void OnPropertyChanged(string propertyName)
		{
			if (PropertyChanged != null)
			{
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
			FirePropertyChanged(propertyName);
		}

		/// <summary>Raises the InterfaceEvents property change of the device's kind.</summary>
		protected abstract void FirePropertyChanged(string propertyName);
	}
}
