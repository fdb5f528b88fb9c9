using System.Drawing;

namespace GalraDor.WirelEx_Fire.ChildDevices
{
	/// <summary>
	/// Base of the child device catalog entries: name, description, 32-pixel image and type key.
	/// </summary>
	public class ChildDevice
	{
		public string Name { get; set; }

		public string Description { get; private set; }

		public Image ImageFromFile32 { get; set; }

		/// <summary>The type key the entry stands for.</summary>
		public string DeviceInfo { get; private set; }

		public virtual void Initialize(string deviceInfo)
		{
			DeviceInfo = deviceInfo;
		}

		public void DescriptionSet(string description)
		{
			Description = description;
		}
	}
}
