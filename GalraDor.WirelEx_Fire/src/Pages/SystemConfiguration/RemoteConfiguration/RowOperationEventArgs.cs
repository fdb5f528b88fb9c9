using System;
using GalraDor.WirelEx_Fire.Extension.SystemMap.RemoteConfiguration;

namespace GalraDor.WirelEx_Fire.Pages.SystemConfiguration.RemoteConfiguration
{
	/// <summary>What an association row menu asks for: add a module to the row, or clear it.</summary>
	public class RowOperationEventArgs : EventArgs
	{
		public enum OperationType
		{
			Add,
			Clear
		}

		public static RowOperationEventArgs Builder(AssociationRow associationRow, SlaveModule slaveModule, OperationType operation)
		{
			return new RowOperationEventArgs { AssociationRow = associationRow, SlaveModule = slaveModule, Operation = operation };
		}

		public AssociationRow AssociationRow { get; private set; }

		public SlaveModule SlaveModule { get; private set; }

		public OperationType Operation { get; private set; }
	}
}
