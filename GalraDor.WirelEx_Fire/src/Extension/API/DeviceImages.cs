using System.Drawing;
using System.Resources;

namespace GalraDor.WirelEx_Fire.Extension.API
{
	/// <summary>
	/// The four icons of a device type: stem + "16", "32", "16_bw" and "32_bw" in a resource table.
	/// </summary>
	public class DeviceImages
	{
		public DeviceImages(ResourceManager resources, string stem)
		{
			SmallIcon = (Image)resources.GetObject(stem + "16");
			LargeIcon = (Image)resources.GetObject(stem + "32");
			SmallIcon_BW = (Image)resources.GetObject(stem + "16_bw");
			LargeIcon_BW = (Image)resources.GetObject(stem + "32_bw");
		}

		public Image SmallIcon { get; private set; }

		public Image LargeIcon { get; private set; }

		public Image SmallIcon_BW { get; private set; }

		public Image LargeIcon_BW { get; private set; }
	}
}
