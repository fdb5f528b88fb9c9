using System.Collections.ObjectModel;

namespace GalraDor.WirelEx_Fire.Extension.SystemMap.RemoteConfiguration
{
	/// <summary>
	/// A child device of the system in the detector remote associations, by the network device
	/// number of its expander (0 for the translator) and its own number.
	/// </summary>
	public abstract class AssociationDevice
	{
		protected AssociationDevice(ChildDevice device)
		{
			Device = device;
		}

		public ChildDevice Device { get; private set; }

		public int ExpanderNumber
		{
			get { return Device.ParentExpander.HWNumber; }
		}

		public int DeviceNumber
		{
			get { return Device.Number; }
		}
	}

	/// <summary>A detector of the system, which may drive one slave module remotely.</summary>
	public class MasterDetector : AssociationDevice
	{
		public MasterDetector(ChildDevice device) : base(device)
		{
		}

		/// <summary>The associated module, or null.</summary>
		public SlaveModule SlaveModule { get; set; }
	}

	/// <summary>A module of the system (a child device that drives an output).</summary>
	public class SlaveModule : AssociationDevice
	{
		public SlaveModule(ChildDevice device) : base(device)
		{
		}
	}

	public class SlaveModuleCollection : Collection<SlaveModule>
	{
	}
}
