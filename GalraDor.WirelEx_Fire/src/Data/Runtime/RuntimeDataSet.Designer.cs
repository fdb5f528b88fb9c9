// Typed DataSet in the style of the Visual Studio generator: current values, one row per device (keys unique).
namespace GalraDor.WirelEx_Fire.Data.Runtime
{
	[global::System.Serializable]
	public partial class RuntimeDataSet : global::System.Data.DataSet
	{
		private NetworkDeviceStatusDataTable tableNetworkDeviceStatus;
		private ChildDeviceStatusDataTable tableChildDeviceStatus;
		private ChildDeviceAnalogValuesDataTable tableChildDeviceAnalogValues;
		private NetworkDeviceLinkQuality_DynamicDataTable tableNetworkDeviceLinkQuality_Dynamic;
		private ChildDeviceLinkQuality_DynamicDataTable tableChildDeviceLinkQuality_Dynamic;
		private RFDeviceLinkQuality_StaticDataTable tableRFDeviceLinkQuality_Static;
		private NetworkDeviceTrafficDataTable tableNetworkDeviceTraffic;

		public RuntimeDataSet()
		{
			DataSetName = "RuntimeDataSet";
			tableNetworkDeviceStatus = new NetworkDeviceStatusDataTable();
			Tables.Add(tableNetworkDeviceStatus);
			tableChildDeviceStatus = new ChildDeviceStatusDataTable();
			Tables.Add(tableChildDeviceStatus);
			tableChildDeviceAnalogValues = new ChildDeviceAnalogValuesDataTable();
			Tables.Add(tableChildDeviceAnalogValues);
			tableNetworkDeviceLinkQuality_Dynamic = new NetworkDeviceLinkQuality_DynamicDataTable();
			Tables.Add(tableNetworkDeviceLinkQuality_Dynamic);
			tableChildDeviceLinkQuality_Dynamic = new ChildDeviceLinkQuality_DynamicDataTable();
			Tables.Add(tableChildDeviceLinkQuality_Dynamic);
			tableRFDeviceLinkQuality_Static = new RFDeviceLinkQuality_StaticDataTable();
			Tables.Add(tableRFDeviceLinkQuality_Static);
			tableNetworkDeviceTraffic = new NetworkDeviceTrafficDataTable();
			Tables.Add(tableNetworkDeviceTraffic);
		}

		public NetworkDeviceStatusDataTable NetworkDeviceStatus
		{
			get { return tableNetworkDeviceStatus; }
		}

		public ChildDeviceStatusDataTable ChildDeviceStatus
		{
			get { return tableChildDeviceStatus; }
		}

		public ChildDeviceAnalogValuesDataTable ChildDeviceAnalogValues
		{
			get { return tableChildDeviceAnalogValues; }
		}

		public NetworkDeviceLinkQuality_DynamicDataTable NetworkDeviceLinkQuality_Dynamic
		{
			get { return tableNetworkDeviceLinkQuality_Dynamic; }
		}

		public ChildDeviceLinkQuality_DynamicDataTable ChildDeviceLinkQuality_Dynamic
		{
			get { return tableChildDeviceLinkQuality_Dynamic; }
		}

		public RFDeviceLinkQuality_StaticDataTable RFDeviceLinkQuality_Static
		{
			get { return tableRFDeviceLinkQuality_Static; }
		}

		public NetworkDeviceTrafficDataTable NetworkDeviceTraffic
		{
			get { return tableNetworkDeviceTraffic; }
		}

		public partial class NetworkDeviceStatusDataTable : global::System.Data.TypedTableBase<NetworkDeviceStatusRow>
		{
			public NetworkDeviceStatusDataTable()
			{
				TableName = "NetworkDeviceStatus";
				global::System.Data.DataColumn columnNetworkDeviceNumber = new global::System.Data.DataColumn("NetworkDeviceNumber", typeof(int));
				columnNetworkDeviceNumber.AllowDBNull = false;
				Columns.Add(columnNetworkDeviceNumber);
				global::System.Data.DataColumn columnLastUpdateTime = new global::System.Data.DataColumn("LastUpdateTime", typeof(global::System.DateTime));
				columnLastUpdateTime.AllowDBNull = false;
				Columns.Add(columnLastUpdateTime);
				global::System.Data.DataColumn columnMainPowerSupplyFault = new global::System.Data.DataColumn("MainPowerSupplyFault", typeof(bool));
				columnMainPowerSupplyFault.AllowDBNull = false;
				Columns.Add(columnMainPowerSupplyFault);
				global::System.Data.DataColumn columnBackupPowerSupplyFault = new global::System.Data.DataColumn("BackupPowerSupplyFault", typeof(bool));
				columnBackupPowerSupplyFault.AllowDBNull = false;
				Columns.Add(columnBackupPowerSupplyFault);
				global::System.Data.DataColumn columnRadioLinkFault = new global::System.Data.DataColumn("RadioLinkFault", typeof(bool));
				columnRadioLinkFault.AllowDBNull = false;
				Columns.Add(columnRadioLinkFault);
				Constraints.Add(new global::System.Data.UniqueConstraint("NetworkDeviceStatusKey", new[] { Columns["NetworkDeviceNumber"] }, true));
			}

			public NetworkDeviceStatusRow NewNetworkDeviceStatusRow()
			{
				return (NetworkDeviceStatusRow)NewRow();
			}

			public void AddNetworkDeviceStatusRow(NetworkDeviceStatusRow row)
			{
				Rows.Add(row);
			}

			protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder)
			{
				return new NetworkDeviceStatusRow(builder);
			}

			protected override global::System.Type GetRowType()
			{
				return typeof(NetworkDeviceStatusRow);
			}
		}

		public partial class NetworkDeviceStatusRow : global::System.Data.DataRow
		{
			internal NetworkDeviceStatusRow(global::System.Data.DataRowBuilder builder) : base(builder)
			{
			}

			public int NetworkDeviceNumber
			{
				get { return (int)this["NetworkDeviceNumber"]; }
				set { this["NetworkDeviceNumber"] = value; }
			}

			public global::System.DateTime LastUpdateTime
			{
				get { return (global::System.DateTime)this["LastUpdateTime"]; }
				set { this["LastUpdateTime"] = value; }
			}

			public bool MainPowerSupplyFault
			{
				get { return (bool)this["MainPowerSupplyFault"]; }
				set { this["MainPowerSupplyFault"] = value; }
			}

			public bool BackupPowerSupplyFault
			{
				get { return (bool)this["BackupPowerSupplyFault"]; }
				set { this["BackupPowerSupplyFault"] = value; }
			}

			public bool RadioLinkFault
			{
				get { return (bool)this["RadioLinkFault"]; }
				set { this["RadioLinkFault"] = value; }
			}
		}

		public partial class ChildDeviceStatusDataTable : global::System.Data.TypedTableBase<ChildDeviceStatusRow>
		{
			public ChildDeviceStatusDataTable()
			{
				TableName = "ChildDeviceStatus";
				global::System.Data.DataColumn columnNetworkDeviceNumber = new global::System.Data.DataColumn("NetworkDeviceNumber", typeof(int));
				columnNetworkDeviceNumber.AllowDBNull = false;
				Columns.Add(columnNetworkDeviceNumber);
				global::System.Data.DataColumn columnChildDeviceNumber = new global::System.Data.DataColumn("ChildDeviceNumber", typeof(int));
				columnChildDeviceNumber.AllowDBNull = false;
				Columns.Add(columnChildDeviceNumber);
				global::System.Data.DataColumn columnLastUpdateTime = new global::System.Data.DataColumn("LastUpdateTime", typeof(global::System.DateTime));
				columnLastUpdateTime.AllowDBNull = false;
				Columns.Add(columnLastUpdateTime);
				global::System.Data.DataColumn columnMainPowerSupplyFault = new global::System.Data.DataColumn("MainPowerSupplyFault", typeof(bool));
				columnMainPowerSupplyFault.AllowDBNull = false;
				Columns.Add(columnMainPowerSupplyFault);
				global::System.Data.DataColumn columnBackupPowerSupplyFault = new global::System.Data.DataColumn("BackupPowerSupplyFault", typeof(bool));
				columnBackupPowerSupplyFault.AllowDBNull = false;
				Columns.Add(columnBackupPowerSupplyFault);
				global::System.Data.DataColumn columnRadioLinkFault = new global::System.Data.DataColumn("RadioLinkFault", typeof(bool));
				columnRadioLinkFault.AllowDBNull = false;
				Columns.Add(columnRadioLinkFault);
				global::System.Data.DataColumn columnFireAlarm = new global::System.Data.DataColumn("FireAlarm", typeof(bool));
				columnFireAlarm.AllowDBNull = false;
				Columns.Add(columnFireAlarm);
				global::System.Data.DataColumn columnTamper = new global::System.Data.DataColumn("Tamper", typeof(bool));
				columnTamper.AllowDBNull = false;
				Columns.Add(columnTamper);
				global::System.Data.DataColumn columnSubstitutionAttempt = new global::System.Data.DataColumn("SubstitutionAttempt", typeof(bool));
				columnSubstitutionAttempt.AllowDBNull = false;
				Columns.Add(columnSubstitutionAttempt);
				global::System.Data.DataColumn columnGeneralFault = new global::System.Data.DataColumn("GeneralFault", typeof(bool));
				columnGeneralFault.AllowDBNull = false;
				Columns.Add(columnGeneralFault);
				global::System.Data.DataColumn columnLastConnectionTimeCounter = new global::System.Data.DataColumn("LastConnectionTimeCounter", typeof(int));
				columnLastConnectionTimeCounter.AllowDBNull = false;
				Columns.Add(columnLastConnectionTimeCounter);
				global::System.Data.DataColumn columnLastUpdateTimeSpan = new global::System.Data.DataColumn("LastUpdateTimeSpan", typeof(global::System.TimeSpan));
				columnLastUpdateTimeSpan.AllowDBNull = false;
				Columns.Add(columnLastUpdateTimeSpan);
				Constraints.Add(new global::System.Data.UniqueConstraint("ChildDeviceStatusKey", new[] { Columns["NetworkDeviceNumber"], Columns["ChildDeviceNumber"] }, true));
			}

			public ChildDeviceStatusRow NewChildDeviceStatusRow()
			{
				return (ChildDeviceStatusRow)NewRow();
			}

			public void AddChildDeviceStatusRow(ChildDeviceStatusRow row)
			{
				Rows.Add(row);
			}

			protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder)
			{
				return new ChildDeviceStatusRow(builder);
			}

			protected override global::System.Type GetRowType()
			{
				return typeof(ChildDeviceStatusRow);
			}
		}

		public partial class ChildDeviceStatusRow : global::System.Data.DataRow
		{
			internal ChildDeviceStatusRow(global::System.Data.DataRowBuilder builder) : base(builder)
			{
			}

			public int NetworkDeviceNumber
			{
				get { return (int)this["NetworkDeviceNumber"]; }
				set { this["NetworkDeviceNumber"] = value; }
			}

			public int ChildDeviceNumber
			{
				get { return (int)this["ChildDeviceNumber"]; }
				set { this["ChildDeviceNumber"] = value; }
			}

			public global::System.DateTime LastUpdateTime
			{
				get { return (global::System.DateTime)this["LastUpdateTime"]; }
				set { this["LastUpdateTime"] = value; }
			}

			public bool MainPowerSupplyFault
			{
				get { return (bool)this["MainPowerSupplyFault"]; }
				set { this["MainPowerSupplyFault"] = value; }
			}

			public bool BackupPowerSupplyFault
			{
				get { return (bool)this["BackupPowerSupplyFault"]; }
				set { this["BackupPowerSupplyFault"] = value; }
			}

			public bool RadioLinkFault
			{
				get { return (bool)this["RadioLinkFault"]; }
				set { this["RadioLinkFault"] = value; }
			}

			public bool FireAlarm
			{
				get { return (bool)this["FireAlarm"]; }
				set { this["FireAlarm"] = value; }
			}

			public bool Tamper
			{
				get { return (bool)this["Tamper"]; }
				set { this["Tamper"] = value; }
			}

			public bool SubstitutionAttempt
			{
				get { return (bool)this["SubstitutionAttempt"]; }
				set { this["SubstitutionAttempt"] = value; }
			}

			public bool GeneralFault
			{
				get { return (bool)this["GeneralFault"]; }
				set { this["GeneralFault"] = value; }
			}

			public int LastConnectionTimeCounter
			{
				get { return (int)this["LastConnectionTimeCounter"]; }
				set { this["LastConnectionTimeCounter"] = value; }
			}

			public global::System.TimeSpan LastUpdateTimeSpan
			{
				get { return (global::System.TimeSpan)this["LastUpdateTimeSpan"]; }
				set { this["LastUpdateTimeSpan"] = value; }
			}
		}

		public partial class ChildDeviceAnalogValuesDataTable : global::System.Data.TypedTableBase<ChildDeviceAnalogValuesRow>
		{
			public ChildDeviceAnalogValuesDataTable()
			{
				TableName = "ChildDeviceAnalogValues";
				global::System.Data.DataColumn columnNetworkDeviceNumber = new global::System.Data.DataColumn("NetworkDeviceNumber", typeof(int));
				columnNetworkDeviceNumber.AllowDBNull = false;
				Columns.Add(columnNetworkDeviceNumber);
				global::System.Data.DataColumn columnChildDeviceNumber = new global::System.Data.DataColumn("ChildDeviceNumber", typeof(int));
				columnChildDeviceNumber.AllowDBNull = false;
				Columns.Add(columnChildDeviceNumber);
				global::System.Data.DataColumn columnLastUpdateTime = new global::System.Data.DataColumn("LastUpdateTime", typeof(global::System.DateTime));
				columnLastUpdateTime.AllowDBNull = false;
				Columns.Add(columnLastUpdateTime);
				global::System.Data.DataColumn columnSmokeValue = new global::System.Data.DataColumn("SmokeValue", typeof(int));
				Columns.Add(columnSmokeValue);
				global::System.Data.DataColumn columnTemperatureValue = new global::System.Data.DataColumn("TemperatureValue", typeof(int));
				Columns.Add(columnTemperatureValue);
				global::System.Data.DataColumn columnContaminationValue = new global::System.Data.DataColumn("ContaminationValue", typeof(int));
				Columns.Add(columnContaminationValue);
				global::System.Data.DataColumn columnLastConnectionTimeCounter = new global::System.Data.DataColumn("LastConnectionTimeCounter", typeof(int));
				columnLastConnectionTimeCounter.AllowDBNull = false;
				Columns.Add(columnLastConnectionTimeCounter);
				global::System.Data.DataColumn columnLastUpdateTimeSpan = new global::System.Data.DataColumn("LastUpdateTimeSpan", typeof(global::System.TimeSpan));
				columnLastUpdateTimeSpan.AllowDBNull = false;
				Columns.Add(columnLastUpdateTimeSpan);
				Constraints.Add(new global::System.Data.UniqueConstraint("ChildDeviceAnalogValuesKey", new[] { Columns["NetworkDeviceNumber"], Columns["ChildDeviceNumber"] }, true));
			}

			public ChildDeviceAnalogValuesRow NewChildDeviceAnalogValuesRow()
			{
				return (ChildDeviceAnalogValuesRow)NewRow();
			}

			public void AddChildDeviceAnalogValuesRow(ChildDeviceAnalogValuesRow row)
			{
				Rows.Add(row);
			}

			protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder)
			{
				return new ChildDeviceAnalogValuesRow(builder);
			}

			protected override global::System.Type GetRowType()
			{
				return typeof(ChildDeviceAnalogValuesRow);
			}
		}

		public partial class ChildDeviceAnalogValuesRow : global::System.Data.DataRow
		{
			internal ChildDeviceAnalogValuesRow(global::System.Data.DataRowBuilder builder) : base(builder)
			{
			}

			public int NetworkDeviceNumber
			{
				get { return (int)this["NetworkDeviceNumber"]; }
				set { this["NetworkDeviceNumber"] = value; }
			}

			public int ChildDeviceNumber
			{
				get { return (int)this["ChildDeviceNumber"]; }
				set { this["ChildDeviceNumber"] = value; }
			}

			public global::System.DateTime LastUpdateTime
			{
				get { return (global::System.DateTime)this["LastUpdateTime"]; }
				set { this["LastUpdateTime"] = value; }
			}

			public int SmokeValue
			{
				get
				{
					if (IsNull("SmokeValue"))
					{
						throw new global::System.Data.StrongTypingException("The value for column 'SmokeValue' in table 'ChildDeviceAnalogValues' is DBNull.", null);
					}
					return (int)this["SmokeValue"];
				}
				set { this["SmokeValue"] = value; }
			}

			public bool IsSmokeValueNull()
			{
				return IsNull("SmokeValue");
			}

			public void SetSmokeValueNull()
			{
				this["SmokeValue"] = global::System.Convert.DBNull;
			}

			public int TemperatureValue
			{
				get
				{
					if (IsNull("TemperatureValue"))
					{
						throw new global::System.Data.StrongTypingException("The value for column 'TemperatureValue' in table 'ChildDeviceAnalogValues' is DBNull.", null);
					}
					return (int)this["TemperatureValue"];
				}
				set { this["TemperatureValue"] = value; }
			}

			public bool IsTemperatureValueNull()
			{
				return IsNull("TemperatureValue");
			}

			public void SetTemperatureValueNull()
			{
				this["TemperatureValue"] = global::System.Convert.DBNull;
			}

			public int ContaminationValue
			{
				get
				{
					if (IsNull("ContaminationValue"))
					{
						throw new global::System.Data.StrongTypingException("The value for column 'ContaminationValue' in table 'ChildDeviceAnalogValues' is DBNull.", null);
					}
					return (int)this["ContaminationValue"];
				}
				set { this["ContaminationValue"] = value; }
			}

			public bool IsContaminationValueNull()
			{
				return IsNull("ContaminationValue");
			}

			public void SetContaminationValueNull()
			{
				this["ContaminationValue"] = global::System.Convert.DBNull;
			}

			public int LastConnectionTimeCounter
			{
				get { return (int)this["LastConnectionTimeCounter"]; }
				set { this["LastConnectionTimeCounter"] = value; }
			}

			public global::System.TimeSpan LastUpdateTimeSpan
			{
				get { return (global::System.TimeSpan)this["LastUpdateTimeSpan"]; }
				set { this["LastUpdateTimeSpan"] = value; }
			}
		}

		public partial class NetworkDeviceLinkQuality_DynamicDataTable : global::System.Data.TypedTableBase<NetworkDeviceLinkQuality_DynamicRow>
		{
			public NetworkDeviceLinkQuality_DynamicDataTable()
			{
				TableName = "NetworkDeviceLinkQuality_Dynamic";
				global::System.Data.DataColumn columnNetworkDeviceNumber = new global::System.Data.DataColumn("NetworkDeviceNumber", typeof(int));
				columnNetworkDeviceNumber.AllowDBNull = false;
				Columns.Add(columnNetworkDeviceNumber);
				global::System.Data.DataColumn columnLastUpdateTime = new global::System.Data.DataColumn("LastUpdateTime", typeof(global::System.DateTime));
				columnLastUpdateTime.AllowDBNull = false;
				Columns.Add(columnLastUpdateTime);
				global::System.Data.DataColumn columnParentNetworkDeviceNumber = new global::System.Data.DataColumn("ParentNetworkDeviceNumber", typeof(int));
				columnParentNetworkDeviceNumber.DefaultValue = 0;
				Columns.Add(columnParentNetworkDeviceNumber);
				global::System.Data.DataColumn columnND_0_EvaluationValue = new global::System.Data.DataColumn("ND_0_EvaluationValue", typeof(int));
				Columns.Add(columnND_0_EvaluationValue);
				global::System.Data.DataColumn columnND_1_EvaluationValue = new global::System.Data.DataColumn("ND_1_EvaluationValue", typeof(int));
				Columns.Add(columnND_1_EvaluationValue);
				global::System.Data.DataColumn columnND_2_EvaluationValue = new global::System.Data.DataColumn("ND_2_EvaluationValue", typeof(int));
				Columns.Add(columnND_2_EvaluationValue);
				global::System.Data.DataColumn columnND_3_EvaluationValue = new global::System.Data.DataColumn("ND_3_EvaluationValue", typeof(int));
				Columns.Add(columnND_3_EvaluationValue);
				global::System.Data.DataColumn columnND_4_EvaluationValue = new global::System.Data.DataColumn("ND_4_EvaluationValue", typeof(int));
				Columns.Add(columnND_4_EvaluationValue);
				global::System.Data.DataColumn columnND_5_EvaluationValue = new global::System.Data.DataColumn("ND_5_EvaluationValue", typeof(int));
				Columns.Add(columnND_5_EvaluationValue);
				global::System.Data.DataColumn columnND_6_EvaluationValue = new global::System.Data.DataColumn("ND_6_EvaluationValue", typeof(int));
				Columns.Add(columnND_6_EvaluationValue);
				global::System.Data.DataColumn columnND_7_EvaluationValue = new global::System.Data.DataColumn("ND_7_EvaluationValue", typeof(int));
				Columns.Add(columnND_7_EvaluationValue);
				global::System.Data.DataColumn columnND_8_EvaluationValue = new global::System.Data.DataColumn("ND_8_EvaluationValue", typeof(int));
				Columns.Add(columnND_8_EvaluationValue);
				global::System.Data.DataColumn columnND_9_EvaluationValue = new global::System.Data.DataColumn("ND_9_EvaluationValue", typeof(int));
				Columns.Add(columnND_9_EvaluationValue);
				global::System.Data.DataColumn columnND_10_EvaluationValue = new global::System.Data.DataColumn("ND_10_EvaluationValue", typeof(int));
				Columns.Add(columnND_10_EvaluationValue);
				global::System.Data.DataColumn columnND_11_EvaluationValue = new global::System.Data.DataColumn("ND_11_EvaluationValue", typeof(int));
				Columns.Add(columnND_11_EvaluationValue);
				global::System.Data.DataColumn columnND_12_EvaluationValue = new global::System.Data.DataColumn("ND_12_EvaluationValue", typeof(int));
				Columns.Add(columnND_12_EvaluationValue);
				global::System.Data.DataColumn columnND_13_EvaluationValue = new global::System.Data.DataColumn("ND_13_EvaluationValue", typeof(int));
				Columns.Add(columnND_13_EvaluationValue);
				global::System.Data.DataColumn columnND_14_EvaluationValue = new global::System.Data.DataColumn("ND_14_EvaluationValue", typeof(int));
				Columns.Add(columnND_14_EvaluationValue);
				global::System.Data.DataColumn columnND_15_EvaluationValue = new global::System.Data.DataColumn("ND_15_EvaluationValue", typeof(int));
				Columns.Add(columnND_15_EvaluationValue);
				global::System.Data.DataColumn columnND_16_EvaluationValue = new global::System.Data.DataColumn("ND_16_EvaluationValue", typeof(int));
				Columns.Add(columnND_16_EvaluationValue);
				global::System.Data.DataColumn columnND_17_EvaluationValue = new global::System.Data.DataColumn("ND_17_EvaluationValue", typeof(int));
				Columns.Add(columnND_17_EvaluationValue);
				global::System.Data.DataColumn columnND_18_EvaluationValue = new global::System.Data.DataColumn("ND_18_EvaluationValue", typeof(int));
				Columns.Add(columnND_18_EvaluationValue);
				global::System.Data.DataColumn columnND_19_EvaluationValue = new global::System.Data.DataColumn("ND_19_EvaluationValue", typeof(int));
				Columns.Add(columnND_19_EvaluationValue);
				global::System.Data.DataColumn columnND_20_EvaluationValue = new global::System.Data.DataColumn("ND_20_EvaluationValue", typeof(int));
				Columns.Add(columnND_20_EvaluationValue);
				global::System.Data.DataColumn columnND_21_EvaluationValue = new global::System.Data.DataColumn("ND_21_EvaluationValue", typeof(int));
				Columns.Add(columnND_21_EvaluationValue);
				global::System.Data.DataColumn columnND_22_EvaluationValue = new global::System.Data.DataColumn("ND_22_EvaluationValue", typeof(int));
				Columns.Add(columnND_22_EvaluationValue);
				global::System.Data.DataColumn columnND_23_EvaluationValue = new global::System.Data.DataColumn("ND_23_EvaluationValue", typeof(int));
				Columns.Add(columnND_23_EvaluationValue);
				global::System.Data.DataColumn columnND_24_EvaluationValue = new global::System.Data.DataColumn("ND_24_EvaluationValue", typeof(int));
				Columns.Add(columnND_24_EvaluationValue);
				global::System.Data.DataColumn columnND_25_EvaluationValue = new global::System.Data.DataColumn("ND_25_EvaluationValue", typeof(int));
				Columns.Add(columnND_25_EvaluationValue);
				global::System.Data.DataColumn columnND_26_EvaluationValue = new global::System.Data.DataColumn("ND_26_EvaluationValue", typeof(int));
				Columns.Add(columnND_26_EvaluationValue);
				global::System.Data.DataColumn columnND_27_EvaluationValue = new global::System.Data.DataColumn("ND_27_EvaluationValue", typeof(int));
				Columns.Add(columnND_27_EvaluationValue);
				global::System.Data.DataColumn columnND_28_EvaluationValue = new global::System.Data.DataColumn("ND_28_EvaluationValue", typeof(int));
				Columns.Add(columnND_28_EvaluationValue);
				global::System.Data.DataColumn columnND_29_EvaluationValue = new global::System.Data.DataColumn("ND_29_EvaluationValue", typeof(int));
				Columns.Add(columnND_29_EvaluationValue);
				global::System.Data.DataColumn columnND_30_EvaluationValue = new global::System.Data.DataColumn("ND_30_EvaluationValue", typeof(int));
				Columns.Add(columnND_30_EvaluationValue);
				global::System.Data.DataColumn columnND_31_EvaluationValue = new global::System.Data.DataColumn("ND_31_EvaluationValue", typeof(int));
				Columns.Add(columnND_31_EvaluationValue);
				Constraints.Add(new global::System.Data.UniqueConstraint("NetworkDeviceLinkQuality_DynamicKey", new[] { Columns["NetworkDeviceNumber"] }, true));
			}

			public NetworkDeviceLinkQuality_DynamicRow NewNetworkDeviceLinkQuality_DynamicRow()
			{
				return (NetworkDeviceLinkQuality_DynamicRow)NewRow();
			}

			public void AddNetworkDeviceLinkQuality_DynamicRow(NetworkDeviceLinkQuality_DynamicRow row)
			{
				Rows.Add(row);
			}

			protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder)
			{
				return new NetworkDeviceLinkQuality_DynamicRow(builder);
			}

			protected override global::System.Type GetRowType()
			{
				return typeof(NetworkDeviceLinkQuality_DynamicRow);
			}
		}

		public partial class NetworkDeviceLinkQuality_DynamicRow : global::System.Data.DataRow
		{
			internal NetworkDeviceLinkQuality_DynamicRow(global::System.Data.DataRowBuilder builder) : base(builder)
			{
			}

			public int NetworkDeviceNumber
			{
				get { return (int)this["NetworkDeviceNumber"]; }
				set { this["NetworkDeviceNumber"] = value; }
			}

			public global::System.DateTime LastUpdateTime
			{
				get { return (global::System.DateTime)this["LastUpdateTime"]; }
				set { this["LastUpdateTime"] = value; }
			}

			public int ParentNetworkDeviceNumber
			{
				get
				{
					if (IsNull("ParentNetworkDeviceNumber"))
					{
						throw new global::System.Data.StrongTypingException("The value for column 'ParentNetworkDeviceNumber' in table 'NetworkDeviceLinkQuality_Dynamic' is DBNull.", null);
					}
					return (int)this["ParentNetworkDeviceNumber"];
				}
				set { this["ParentNetworkDeviceNumber"] = value; }
			}
		}

		public partial class ChildDeviceLinkQuality_DynamicDataTable : global::System.Data.TypedTableBase<ChildDeviceLinkQuality_DynamicRow>
		{
			public ChildDeviceLinkQuality_DynamicDataTable()
			{
				TableName = "ChildDeviceLinkQuality_Dynamic";
				global::System.Data.DataColumn columnNetworkDeviceNumber = new global::System.Data.DataColumn("NetworkDeviceNumber", typeof(int));
				columnNetworkDeviceNumber.AllowDBNull = false;
				Columns.Add(columnNetworkDeviceNumber);
				global::System.Data.DataColumn columnChildDeviceNumber = new global::System.Data.DataColumn("ChildDeviceNumber", typeof(int));
				columnChildDeviceNumber.AllowDBNull = false;
				Columns.Add(columnChildDeviceNumber);
				global::System.Data.DataColumn columnLastUpdateTime = new global::System.Data.DataColumn("LastUpdateTime", typeof(global::System.DateTime));
				columnLastUpdateTime.AllowDBNull = false;
				Columns.Add(columnLastUpdateTime);
				global::System.Data.DataColumn columnMainModemRSSIValue = new global::System.Data.DataColumn("MainModemRSSIValue", typeof(int));
				Columns.Add(columnMainModemRSSIValue);
				global::System.Data.DataColumn columnBackupModemRSSIValue = new global::System.Data.DataColumn("BackupModemRSSIValue", typeof(int));
				Columns.Add(columnBackupModemRSSIValue);
				global::System.Data.DataColumn columnRSSIValue = new global::System.Data.DataColumn("RSSIValue", typeof(int));
				columnRSSIValue.AllowDBNull = false;
				Columns.Add(columnRSSIValue);
				global::System.Data.DataColumn columnDecibelValue = new global::System.Data.DataColumn("DecibelValue", typeof(int));
				columnDecibelValue.AllowDBNull = false;
				Columns.Add(columnDecibelValue);
				global::System.Data.DataColumn columnEvaluationValue = new global::System.Data.DataColumn("EvaluationValue", typeof(int));
				columnEvaluationValue.AllowDBNull = false;
				Columns.Add(columnEvaluationValue);
				global::System.Data.DataColumn columnLastConnectionTimeCounter = new global::System.Data.DataColumn("LastConnectionTimeCounter", typeof(int));
				columnLastConnectionTimeCounter.AllowDBNull = false;
				Columns.Add(columnLastConnectionTimeCounter);
				global::System.Data.DataColumn columnLastUpdateTimeSpan = new global::System.Data.DataColumn("LastUpdateTimeSpan", typeof(global::System.TimeSpan));
				columnLastUpdateTimeSpan.AllowDBNull = false;
				Columns.Add(columnLastUpdateTimeSpan);
				Constraints.Add(new global::System.Data.UniqueConstraint("ChildDeviceLinkQuality_DynamicKey", new[] { Columns["NetworkDeviceNumber"], Columns["ChildDeviceNumber"] }, true));
			}

			public ChildDeviceLinkQuality_DynamicRow NewChildDeviceLinkQuality_DynamicRow()
			{
				return (ChildDeviceLinkQuality_DynamicRow)NewRow();
			}

			public void AddChildDeviceLinkQuality_DynamicRow(ChildDeviceLinkQuality_DynamicRow row)
			{
				Rows.Add(row);
			}

			protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder)
			{
				return new ChildDeviceLinkQuality_DynamicRow(builder);
			}

			protected override global::System.Type GetRowType()
			{
				return typeof(ChildDeviceLinkQuality_DynamicRow);
			}
		}

		public partial class ChildDeviceLinkQuality_DynamicRow : global::System.Data.DataRow
		{
			internal ChildDeviceLinkQuality_DynamicRow(global::System.Data.DataRowBuilder builder) : base(builder)
			{
			}

			public int NetworkDeviceNumber
			{
				get { return (int)this["NetworkDeviceNumber"]; }
				set { this["NetworkDeviceNumber"] = value; }
			}

			public int ChildDeviceNumber
			{
				get { return (int)this["ChildDeviceNumber"]; }
				set { this["ChildDeviceNumber"] = value; }
			}

			public global::System.DateTime LastUpdateTime
			{
				get { return (global::System.DateTime)this["LastUpdateTime"]; }
				set { this["LastUpdateTime"] = value; }
			}

			public int MainModemRSSIValue
			{
				get
				{
					if (IsNull("MainModemRSSIValue"))
					{
						throw new global::System.Data.StrongTypingException("The value for column 'MainModemRSSIValue' in table 'ChildDeviceLinkQuality_Dynamic' is DBNull.", null);
					}
					return (int)this["MainModemRSSIValue"];
				}
				set { this["MainModemRSSIValue"] = value; }
			}

			public bool IsMainModemRSSIValueNull()
			{
				return IsNull("MainModemRSSIValue");
			}

			public void SetMainModemRSSIValueNull()
			{
				this["MainModemRSSIValue"] = global::System.Convert.DBNull;
			}

			public int BackupModemRSSIValue
			{
				get
				{
					if (IsNull("BackupModemRSSIValue"))
					{
						throw new global::System.Data.StrongTypingException("The value for column 'BackupModemRSSIValue' in table 'ChildDeviceLinkQuality_Dynamic' is DBNull.", null);
					}
					return (int)this["BackupModemRSSIValue"];
				}
				set { this["BackupModemRSSIValue"] = value; }
			}

			public bool IsBackupModemRSSIValueNull()
			{
				return IsNull("BackupModemRSSIValue");
			}

			public void SetBackupModemRSSIValueNull()
			{
				this["BackupModemRSSIValue"] = global::System.Convert.DBNull;
			}

			public int RSSIValue
			{
				get { return (int)this["RSSIValue"]; }
				set { this["RSSIValue"] = value; }
			}

			public int DecibelValue
			{
				get { return (int)this["DecibelValue"]; }
				set { this["DecibelValue"] = value; }
			}

			public int EvaluationValue
			{
				get { return (int)this["EvaluationValue"]; }
				set { this["EvaluationValue"] = value; }
			}

			public int LastConnectionTimeCounter
			{
				get { return (int)this["LastConnectionTimeCounter"]; }
				set { this["LastConnectionTimeCounter"] = value; }
			}

			public global::System.TimeSpan LastUpdateTimeSpan
			{
				get { return (global::System.TimeSpan)this["LastUpdateTimeSpan"]; }
				set { this["LastUpdateTimeSpan"] = value; }
			}
		}

		public partial class RFDeviceLinkQuality_StaticDataTable : global::System.Data.TypedTableBase<RFDeviceLinkQuality_StaticRow>
		{
			public RFDeviceLinkQuality_StaticDataTable()
			{
				TableName = "RFDeviceLinkQuality_Static";
				global::System.Data.DataColumn columnNetworkDeviceNumber = new global::System.Data.DataColumn("NetworkDeviceNumber", typeof(int));
				columnNetworkDeviceNumber.AllowDBNull = false;
				Columns.Add(columnNetworkDeviceNumber);
				global::System.Data.DataColumn columnChildDeviceNumber = new global::System.Data.DataColumn("ChildDeviceNumber", typeof(int));
				columnChildDeviceNumber.AllowDBNull = false;
				Columns.Add(columnChildDeviceNumber);
				global::System.Data.DataColumn columnLastUpdateTime = new global::System.Data.DataColumn("LastUpdateTime", typeof(global::System.DateTime));
				columnLastUpdateTime.AllowDBNull = false;
				Columns.Add(columnLastUpdateTime);
				global::System.Data.DataColumn columnMainModemRSSIValue = new global::System.Data.DataColumn("MainModemRSSIValue", typeof(int));
				Columns.Add(columnMainModemRSSIValue);
				global::System.Data.DataColumn columnBackupModemRSSIValue = new global::System.Data.DataColumn("BackupModemRSSIValue", typeof(int));
				Columns.Add(columnBackupModemRSSIValue);
				global::System.Data.DataColumn columnRSSIValue = new global::System.Data.DataColumn("RSSIValue", typeof(int));
				columnRSSIValue.AllowDBNull = false;
				Columns.Add(columnRSSIValue);
				global::System.Data.DataColumn columnDecibelValue = new global::System.Data.DataColumn("DecibelValue", typeof(int));
				columnDecibelValue.AllowDBNull = false;
				Columns.Add(columnDecibelValue);
				global::System.Data.DataColumn columnEvaluationValue = new global::System.Data.DataColumn("EvaluationValue", typeof(int));
				columnEvaluationValue.AllowDBNull = false;
				Columns.Add(columnEvaluationValue);
				global::System.Data.DataColumn columnLastConnectionTimeCounter = new global::System.Data.DataColumn("LastConnectionTimeCounter", typeof(int));
				columnLastConnectionTimeCounter.AllowDBNull = false;
				Columns.Add(columnLastConnectionTimeCounter);
				global::System.Data.DataColumn columnLastUpdateTimeSpan = new global::System.Data.DataColumn("LastUpdateTimeSpan", typeof(global::System.TimeSpan));
				columnLastUpdateTimeSpan.AllowDBNull = false;
				Columns.Add(columnLastUpdateTimeSpan);
				Constraints.Add(new global::System.Data.UniqueConstraint("RFDeviceLinkQuality_StaticKey", new[] { Columns["NetworkDeviceNumber"], Columns["ChildDeviceNumber"] }, true));
			}

			public RFDeviceLinkQuality_StaticRow NewRFDeviceLinkQuality_StaticRow()
			{
				return (RFDeviceLinkQuality_StaticRow)NewRow();
			}

			public void AddRFDeviceLinkQuality_StaticRow(RFDeviceLinkQuality_StaticRow row)
			{
				Rows.Add(row);
			}

			protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder)
			{
				return new RFDeviceLinkQuality_StaticRow(builder);
			}

			protected override global::System.Type GetRowType()
			{
				return typeof(RFDeviceLinkQuality_StaticRow);
			}
		}

		public partial class RFDeviceLinkQuality_StaticRow : global::System.Data.DataRow
		{
			internal RFDeviceLinkQuality_StaticRow(global::System.Data.DataRowBuilder builder) : base(builder)
			{
			}

			public int NetworkDeviceNumber
			{
				get { return (int)this["NetworkDeviceNumber"]; }
				set { this["NetworkDeviceNumber"] = value; }
			}

			public int ChildDeviceNumber
			{
				get { return (int)this["ChildDeviceNumber"]; }
				set { this["ChildDeviceNumber"] = value; }
			}

			public global::System.DateTime LastUpdateTime
			{
				get { return (global::System.DateTime)this["LastUpdateTime"]; }
				set { this["LastUpdateTime"] = value; }
			}

			public int MainModemRSSIValue
			{
				get
				{
					if (IsNull("MainModemRSSIValue"))
					{
						throw new global::System.Data.StrongTypingException("The value for column 'MainModemRSSIValue' in table 'RFDeviceLinkQuality_Static' is DBNull.", null);
					}
					return (int)this["MainModemRSSIValue"];
				}
				set { this["MainModemRSSIValue"] = value; }
			}

			public bool IsMainModemRSSIValueNull()
			{
				return IsNull("MainModemRSSIValue");
			}

			public void SetMainModemRSSIValueNull()
			{
				this["MainModemRSSIValue"] = global::System.Convert.DBNull;
			}

			public int BackupModemRSSIValue
			{
				get
				{
					if (IsNull("BackupModemRSSIValue"))
					{
						throw new global::System.Data.StrongTypingException("The value for column 'BackupModemRSSIValue' in table 'RFDeviceLinkQuality_Static' is DBNull.", null);
					}
					return (int)this["BackupModemRSSIValue"];
				}
				set { this["BackupModemRSSIValue"] = value; }
			}

			public bool IsBackupModemRSSIValueNull()
			{
				return IsNull("BackupModemRSSIValue");
			}

			public void SetBackupModemRSSIValueNull()
			{
				this["BackupModemRSSIValue"] = global::System.Convert.DBNull;
			}

			public int RSSIValue
			{
				get { return (int)this["RSSIValue"]; }
				set { this["RSSIValue"] = value; }
			}

			public int DecibelValue
			{
				get { return (int)this["DecibelValue"]; }
				set { this["DecibelValue"] = value; }
			}

			public int EvaluationValue
			{
				get { return (int)this["EvaluationValue"]; }
				set { this["EvaluationValue"] = value; }
			}

			public int LastConnectionTimeCounter
			{
				get { return (int)this["LastConnectionTimeCounter"]; }
				set { this["LastConnectionTimeCounter"] = value; }
			}

			public global::System.TimeSpan LastUpdateTimeSpan
			{
				get { return (global::System.TimeSpan)this["LastUpdateTimeSpan"]; }
				set { this["LastUpdateTimeSpan"] = value; }
			}
		}

		public partial class NetworkDeviceTrafficDataTable : global::System.Data.TypedTableBase<NetworkDeviceTrafficRow>
		{
			public NetworkDeviceTrafficDataTable()
			{
				TableName = "NetworkDeviceTraffic";
				global::System.Data.DataColumn columnNetworkDeviceNumber = new global::System.Data.DataColumn("NetworkDeviceNumber", typeof(int));
				columnNetworkDeviceNumber.AllowDBNull = false;
				Columns.Add(columnNetworkDeviceNumber);
				global::System.Data.DataColumn columnLastUpdateTime = new global::System.Data.DataColumn("LastUpdateTime", typeof(global::System.DateTime));
				columnLastUpdateTime.AllowDBNull = false;
				Columns.Add(columnLastUpdateTime);
				global::System.Data.DataColumn columnCurrentRSSIValue = new global::System.Data.DataColumn("CurrentRSSIValue", typeof(int));
				Columns.Add(columnCurrentRSSIValue);
				global::System.Data.DataColumn columnCurrentTrafficValue = new global::System.Data.DataColumn("CurrentTrafficValue", typeof(double));
				columnCurrentTrafficValue.AllowDBNull = false;
				Columns.Add(columnCurrentTrafficValue);
				global::System.Data.DataColumn columnAverageRSSIValue = new global::System.Data.DataColumn("AverageRSSIValue", typeof(int));
				Columns.Add(columnAverageRSSIValue);
				global::System.Data.DataColumn columnAverageTrafficValue = new global::System.Data.DataColumn("AverageTrafficValue", typeof(double));
				columnAverageTrafficValue.AllowDBNull = false;
				Columns.Add(columnAverageTrafficValue);
				global::System.Data.DataColumn columnAutomaticPowerControlMode = new global::System.Data.DataColumn("AutomaticPowerControlMode", typeof(bool));
				columnAutomaticPowerControlMode.AllowDBNull = false;
				Columns.Add(columnAutomaticPowerControlMode);
				global::System.Data.DataColumn columnLinkLevelsTransmission = new global::System.Data.DataColumn("LinkLevelsTransmission", typeof(bool));
				columnLinkLevelsTransmission.AllowDBNull = false;
				Columns.Add(columnLinkLevelsTransmission);
				Constraints.Add(new global::System.Data.UniqueConstraint("NetworkDeviceTrafficKey", new[] { Columns["NetworkDeviceNumber"] }, true));
			}

			public NetworkDeviceTrafficRow NewNetworkDeviceTrafficRow()
			{
				return (NetworkDeviceTrafficRow)NewRow();
			}

			public void AddNetworkDeviceTrafficRow(NetworkDeviceTrafficRow row)
			{
				Rows.Add(row);
			}

			protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder)
			{
				return new NetworkDeviceTrafficRow(builder);
			}

			protected override global::System.Type GetRowType()
			{
				return typeof(NetworkDeviceTrafficRow);
			}
		}

		public partial class NetworkDeviceTrafficRow : global::System.Data.DataRow
		{
			internal NetworkDeviceTrafficRow(global::System.Data.DataRowBuilder builder) : base(builder)
			{
			}

			public int NetworkDeviceNumber
			{
				get { return (int)this["NetworkDeviceNumber"]; }
				set { this["NetworkDeviceNumber"] = value; }
			}

			public global::System.DateTime LastUpdateTime
			{
				get { return (global::System.DateTime)this["LastUpdateTime"]; }
				set { this["LastUpdateTime"] = value; }
			}

			public int CurrentRSSIValue
			{
				get
				{
					if (IsNull("CurrentRSSIValue"))
					{
						throw new global::System.Data.StrongTypingException("The value for column 'CurrentRSSIValue' in table 'NetworkDeviceTraffic' is DBNull.", null);
					}
					return (int)this["CurrentRSSIValue"];
				}
				set { this["CurrentRSSIValue"] = value; }
			}

			public bool IsCurrentRSSIValueNull()
			{
				return IsNull("CurrentRSSIValue");
			}

			public void SetCurrentRSSIValueNull()
			{
				this["CurrentRSSIValue"] = global::System.Convert.DBNull;
			}

			public double CurrentTrafficValue
			{
				get { return (double)this["CurrentTrafficValue"]; }
				set { this["CurrentTrafficValue"] = value; }
			}

			public int AverageRSSIValue
			{
				get
				{
					if (IsNull("AverageRSSIValue"))
					{
						throw new global::System.Data.StrongTypingException("The value for column 'AverageRSSIValue' in table 'NetworkDeviceTraffic' is DBNull.", null);
					}
					return (int)this["AverageRSSIValue"];
				}
				set { this["AverageRSSIValue"] = value; }
			}

			public bool IsAverageRSSIValueNull()
			{
				return IsNull("AverageRSSIValue");
			}

			public void SetAverageRSSIValueNull()
			{
				this["AverageRSSIValue"] = global::System.Convert.DBNull;
			}

			public double AverageTrafficValue
			{
				get { return (double)this["AverageTrafficValue"]; }
				set { this["AverageTrafficValue"] = value; }
			}

			public bool AutomaticPowerControlMode
			{
				get { return (bool)this["AutomaticPowerControlMode"]; }
				set { this["AutomaticPowerControlMode"] = value; }
			}

			public bool LinkLevelsTransmission
			{
				get { return (bool)this["LinkLevelsTransmission"]; }
				set { this["LinkLevelsTransmission"] = value; }
			}
		}
	}
}
