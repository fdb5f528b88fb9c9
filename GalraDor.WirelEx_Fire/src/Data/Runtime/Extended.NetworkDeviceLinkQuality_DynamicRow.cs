using System;

namespace GalraDor.WirelEx_Fire.Data.Runtime
{
	public static class NetworkDeviceLinkQuality_DynamicRow_Extensions
	{
		public static void ResetValues( this RuntimeDataSet.NetworkDeviceLinkQuality_DynamicRow row )
		{
			row.LastUpdateTime							= DateTime.MinValue;
			row.ParentNetworkDeviceNumber		= 0;
			for (int n = 0; n < 32; ++n)
			{
				// Expects columns ND_0 to ND_31 to exist; a missing name throws from the indexer.
				// Cells that hold a value become 0; DBNull cells mark absent devices and stay DBNull.
				string columnName = $"ND_{ n }_EvaluationValue";
				if ( !Convert.IsDBNull( row[columnName] ) ) row[columnName] = 0;
			}
		}

		public static void SetEvaluationValue( this RuntimeDataSet.NetworkDeviceLinkQuality_DynamicRow row, int networkDeviceNumber, int? evaluationValue )
		{
			// Device 5 maps to column "ND_5_EvaluationValue". A null value stores DBNull.
			string columnName = $"ND_{ networkDeviceNumber }_EvaluationValue";
			if ( evaluationValue.HasValue ) 
				row[columnName] = evaluationValue; 
			else							
				row[columnName] = DBNull.Value;
		}

		public static int? GetEvaluationValue( this RuntimeDataSet.NetworkDeviceLinkQuality_DynamicRow row, int networkDeviceNumber )
		{
			string columnName = $"ND_{ networkDeviceNumber }_EvaluationValue";
			if ( Convert.IsDBNull( row[columnName] ) ) return null;
			// The cell must hold a boxed int, or the unboxing cast fails.
			return (int)row[columnName];
		}
	}
}
