using System.Drawing;
using System.Resources;

namespace GalraDor.WirelEx_Fire.Images
{
	/// <summary>
	/// Shared icons: CMP_* check results and the programming state icons (NeedProgramming16,
	/// NeedRadioProgramming16, Programmed16), from the ResourcesEP resource table.
	/// </summary>
	public class ResourcesEP
	{
		private static readonly ResourcesEP instance = new ResourcesEP();
		private readonly ResourceManager resources = new ResourceManager("GalraDor.WirelEx_Fire.Images.ResourcesEP", typeof(ResourcesEP).Assembly);

		public static ResourcesEP Instance
		{
			get { return instance; }
		}

		public Image GetCMPIcon(string key)
		{
			return (Image)resources.GetObject(key);
		}

		public Image GetNeedProgrammingIcon(string key)
		{
			return (Image)resources.GetObject(key);
		}
	}
}
