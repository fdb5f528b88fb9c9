// Typed DataSet in the style of the Visual Studio generator: time series of the runtime values (no keys: one row per sample).
namespace GalraDor.WirelEx_Fire.Data.History
{
	[global::System.Serializable]
	public partial class HistoryDataSet : global::System.Data.DataSet
	{
		private NetworkDeviceStatusDataTable tableNetworkDeviceStatus;
		private ChildDeviceStatusDataTable tableChildDeviceStatus;
		private ChildDeviceAnalogValuesDataTable tableChildDeviceAnalogValues;
		private NetworkDeviceLinkQuality_DynamicDataTable tableNetworkDeviceLinkQuality_Dynamic;
		private ChildDeviceLinkQuality_DynamicDataTable tableChildDeviceLinkQuality_Dynamic;
		private RFDeviceLinkQuality_StaticDataTable tableRFDeviceLinkQuality_Static;
		private NetworkDeviceTrafficDataTable tableNetworkDeviceTraffic;

		public HistoryDataSet()
		{
			DataSetName = "HistoryDataSet";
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
				global::System.Data.DataColumn columnTimestamp = new global::System.Data.DataColumn("Timestamp", typeof(global::System.DateTime));
				columnTimestamp.AllowDBNull = false;
				Columns.Add(columnTimestamp);
				global::System.Data.DataColumn columnSequenceNumber = new global::System.Data.DataColumn("SequenceNumber", typeof(byte));
				columnSequenceNumber.AllowDBNull = false;
				Columns.Add(columnSequenceNumber);
				global::System.Data.DataColumn columnMainPowerSupplyFault = new global::System.Data.DataColumn("MainPowerSupplyFault", typeof(bool));
				Columns.Add(columnMainPowerSupplyFault);
				global::System.Data.DataColumn columnBackupPowerSupplyFault = new global::System.Data.DataColumn("BackupPowerSupplyFault", typeof(bool));
				Columns.Add(columnBackupPowerSupplyFault);
				global::System.Data.DataColumn columnRadioLinkFault = new global::System.Data.DataColumn("RadioLinkFault", typeof(bool));
				Columns.Add(columnRadioLinkFault);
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

			public global::System.DateTime Timestamp
			{
				get { return (global::System.DateTime)this["Timestamp"]; }
				set { this["Timestamp"] = value; }
			}

			public byte SequenceNumber
			{
				get { return (byte)this["SequenceNumber"]; }
				set { this["SequenceNumber"] = value; }
			}

			public bool MainPowerSupplyFault
			{
				get
				{
					if (IsNull("MainPowerSupplyFault"))
					{
						throw new global::System.Data.StrongTypingException("The value for column 'MainPowerSupplyFault' in table 'NetworkDeviceStatus' is DBNull.", null);
					}
					return (bool)this["MainPowerSupplyFault"];
				}
				set { this["MainPowerSupplyFault"] = value; }
			}

			public bool IsMainPowerSupplyFaultNull()
			{
				return IsNull("MainPowerSupplyFault");
			}

			public void SetMainPowerSupplyFaultNull()
			{
				this["MainPowerSupplyFault"] = global::System.Convert.DBNull;
			}

			public bool BackupPowerSupplyFault
			{
				get
				{
					if (IsNull("BackupPowerSupplyFault"))
					{
						throw new global::System.Data.StrongTypingException("The value for column 'BackupPowerSupplyFault' in table 'NetworkDeviceStatus' is DBNull.", null);
					}
					return (bool)this["BackupPowerSupplyFault"];
				}
				set { this["BackupPowerSupplyFault"] = value; }
			}

			public bool IsBackupPowerSupplyFaultNull()
			{
				return IsNull("BackupPowerSupplyFault");
			}

			public void SetBackupPowerSupplyFaultNull()
			{
				this["BackupPowerSupplyFault"] = global::System.Convert.DBNull;
			}

			public bool RadioLinkFault
			{
				get
				{
					if (IsNull("RadioLinkFault"))
					{
						throw new global::System.Data.StrongTypingException("The value for column 'RadioLinkFault' in table 'NetworkDeviceStatus' is DBNull.", null);
					}
					return (bool)this["RadioLinkFault"];
				}
				set { this["RadioLinkFault"] = value; }
			}

			public bool IsRadioLinkFaultNull()
			{
				return IsNull("RadioLinkFault");
			}

			public void SetRadioLinkFaultNull()
			{
				this["RadioLinkFault"] = global::System.Convert.DBNull;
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
				global::System.Data.DataColumn columnTimestamp = new global::System.Data.DataColumn("Timestamp", typeof(global::System.DateTime));
				columnTimestamp.AllowDBNull = false;
				Columns.Add(columnTimestamp);
				global::System.Data.DataColumn columnSequenceNumber = new global::System.Data.DataColumn("SequenceNumber", typeof(byte));
				columnSequenceNumber.AllowDBNull = false;
				Columns.Add(columnSequenceNumber);
				global::System.Data.DataColumn columnMainPowerSupplyFault = new global::System.Data.DataColumn("MainPowerSupplyFault", typeof(bool));
				Columns.Add(columnMainPowerSupplyFault);
				global::System.Data.DataColumn columnBackupPowerSupplyFault = new global::System.Data.DataColumn("BackupPowerSupplyFault", typeof(bool));
				Columns.Add(columnBackupPowerSupplyFault);
				global::System.Data.DataColumn columnRadioLinkFault = new global::System.Data.DataColumn("RadioLinkFault", typeof(bool));
				Columns.Add(columnRadioLinkFault);
				global::System.Data.DataColumn columnFireAlarm = new global::System.Data.DataColumn("FireAlarm", typeof(bool));
				Columns.Add(columnFireAlarm);
				global::System.Data.DataColumn columnTamper = new global::System.Data.DataColumn("Tamper", typeof(bool));
				Columns.Add(columnTamper);
				global::System.Data.DataColumn columnSubstitutionAttempt = new global::System.Data.DataColumn("SubstitutionAttempt", typeof(bool));
				Columns.Add(columnSubstitutionAttempt);
				global::System.Data.DataColumn columnGeneralFault = new global::System.Data.DataColumn("GeneralFault", typeof(bool));
				Columns.Add(columnGeneralFault);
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

			public global::System.DateTime Timestamp
			{
				get { return (global::System.DateTime)this["Timestamp"]; }
				set { this["Timestamp"] = value; }
			}

			public byte SequenceNumber
			{
				get { return (byte)this["SequenceNumber"]; }
				set { this["SequenceNumber"] = value; }
			}

			public bool MainPowerSupplyFault
			{
				get
				{
					if (IsNull("MainPowerSupplyFault"))
					{
						throw new global::System.Data.StrongTypingException("The value for column 'MainPowerSupplyFault' in table 'ChildDeviceStatus' is DBNull.", null);
					}
					return (bool)this["MainPowerSupplyFault"];
				}
				set { this["MainPowerSupplyFault"] = value; }
			}

			public bool IsMainPowerSupplyFaultNull()
			{
				return IsNull("MainPowerSupplyFault");
			}

			public void SetMainPowerSupplyFaultNull()
			{
				this["MainPowerSupplyFault"] = global::System.Convert.DBNull;
			}

			public bool BackupPowerSupplyFault
			{
				get
				{
					if (IsNull("BackupPowerSupplyFault"))
					{
						throw new global::System.Data.StrongTypingException("The value for column 'BackupPowerSupplyFault' in table 'ChildDeviceStatus' is DBNull.", null);
					}
					return (bool)this["BackupPowerSupplyFault"];
				}
				set { this["BackupPowerSupplyFault"] = value; }
			}

			public bool IsBackupPowerSupplyFaultNull()
			{
				return IsNull("BackupPowerSupplyFault");
			}

			public void SetBackupPowerSupplyFaultNull()
			{
				this["BackupPowerSupplyFault"] = global::System.Convert.DBNull;
			}

			public bool RadioLinkFault
			{
				get
				{
					if (IsNull("RadioLinkFault"))
					{
						throw new global::System.Data.StrongTypingException("The value for column 'RadioLinkFault' in table 'ChildDeviceStatus' is DBNull.", null);
					}
					return (bool)this["RadioLinkFault"];
				}
				set { this["RadioLinkFault"] = value; }
			}

			public bool IsRadioLinkFaultNull()
			{
				return IsNull("RadioLinkFault");
			}

			public void SetRadioLinkFaultNull()
			{
				this["RadioLinkFault"] = global::System.Convert.DBNull;
			}

			public bool FireAlarm
			{
				get
				{
					if (IsNull("FireAlarm"))
					{
						throw new global::System.Data.StrongTypingException("The value for column 'FireAlarm' in table 'ChildDeviceStatus' is DBNull.", null);
					}
					return (bool)this["FireAlarm"];
				}
				set { this["FireAlarm"] = value; }
			}

			public bool IsFireAlarmNull()
			{
				return IsNull("FireAlarm");
			}

			public void SetFireAlarmNull()
			{
				this["FireAlarm"] = global::System.Convert.DBNull;
			}

			public bool Tamper
			{
				get
				{
					if (IsNull("Tamper"))
					{
						throw new global::System.Data.StrongTypingException("The value for column 'Tamper' in table 'ChildDeviceStatus' is DBNull.", null);
					}
					return (bool)this["Tamper"];
				}
				set { this["Tamper"] = value; }
			}

			public bool IsTamperNull()
			{
				return IsNull("Tamper");
			}

			public void SetTamperNull()
			{
				this["Tamper"] = global::System.Convert.DBNull;
			}

			public bool SubstitutionAttempt
			{
				get
				{
					if (IsNull("SubstitutionAttempt"))
					{
						throw new global::System.Data.StrongTypingException("The value for column 'SubstitutionAttempt' in table 'ChildDeviceStatus' is DBNull.", null);
					}
					return (bool)this["SubstitutionAttempt"];
				}
				set { this["SubstitutionAttempt"] = value; }
			}

			public bool IsSubstitutionAttemptNull()
			{
				return IsNull("SubstitutionAttempt");
			}

			public void SetSubstitutionAttemptNull()
			{
				this["SubstitutionAttempt"] = global::System.Convert.DBNull;
			}

			public bool GeneralFault
			{
				get
				{
					if (IsNull("GeneralFault"))
					{
						throw new global::System.Data.StrongTypingException("The value for column 'GeneralFault' in table 'ChildDeviceStatus' is DBNull.", null);
					}
					return (bool)this["GeneralFault"];
				}
				set { this["GeneralFault"] = value; }
			}

			public bool IsGeneralFaultNull()
			{
				return IsNull("GeneralFault");
			}

			public void SetGeneralFaultNull()
			{
				this["GeneralFault"] = global::System.Convert.DBNull;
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
				global::System.Data.DataColumn columnTimestamp = new global::System.Data.DataColumn("Timestamp", typeof(global::System.DateTime));
				columnTimestamp.AllowDBNull = false;
				Columns.Add(columnTimestamp);
				global::System.Data.DataColumn columnSequenceNumber = new global::System.Data.DataColumn("SequenceNumber", typeof(byte));
				columnSequenceNumber.AllowDBNull = false;
				Columns.Add(columnSequenceNumber);
				global::System.Data.DataColumn columnSmokeValue = new global::System.Data.DataColumn("SmokeValue", typeof(int));
				Columns.Add(columnSmokeValue);
				global::System.Data.DataColumn columnTemperatureValue = new global::System.Data.DataColumn("TemperatureValue", typeof(int));
				Columns.Add(columnTemperatureValue);
				global::System.Data.DataColumn columnContaminationValue = new global::System.Data.DataColumn("ContaminationValue", typeof(int));
				Columns.Add(columnContaminationValue);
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

			public global::System.DateTime Timestamp
			{
				get { return (global::System.DateTime)this["Timestamp"]; }
				set { this["Timestamp"] = value; }
			}

			public byte SequenceNumber
			{
				get { return (byte)this["SequenceNumber"]; }
				set { this["SequenceNumber"] = value; }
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
		}

		public partial class NetworkDeviceLinkQuality_DynamicDataTable : global::System.Data.TypedTableBase<NetworkDeviceLinkQuality_DynamicRow>
		{
			public NetworkDeviceLinkQuality_DynamicDataTable()
			{
				TableName = "NetworkDeviceLinkQuality_Dynamic";
				global::System.Data.DataColumn columnNetworkDeviceNumber = new global::System.Data.DataColumn("NetworkDeviceNumber", typeof(int));
				columnNetworkDeviceNumber.AllowDBNull = false;
				Columns.Add(columnNetworkDeviceNumber);
				global::System.Data.DataColumn columnTimestamp = new global::System.Data.DataColumn("Timestamp", typeof(global::System.DateTime));
				columnTimestamp.AllowDBNull = false;
				Columns.Add(columnTimestamp);
				global::System.Data.DataColumn columnSequenceNumber = new global::System.Data.DataColumn("SequenceNumber", typeof(byte));
				columnSequenceNumber.AllowDBNull = false;
				Columns.Add(columnSequenceNumber);
				global::System.Data.DataColumn columnEvaluationValue = new global::System.Data.DataColumn("EvaluationValue", typeof(int));
				Columns.Add(columnEvaluationValue);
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

			public global::System.DateTime Timestamp
			{
				get { return (global::System.DateTime)this["Timestamp"]; }
				set { this["Timestamp"] = value; }
			}

			public byte SequenceNumber
			{
				get { return (byte)this["SequenceNumber"]; }
				set { this["SequenceNumber"] = value; }
			}

			public int EvaluationValue
			{
				get
				{
					if (IsNull("EvaluationValue"))
					{
						throw new global::System.Data.StrongTypingException("The value for column 'EvaluationValue' in table 'NetworkDeviceLinkQuality_Dynamic' is DBNull.", null);
					}
					return (int)this["EvaluationValue"];
				}
				set { this["EvaluationValue"] = value; }
			}

			public bool IsEvaluationValueNull()
			{
				return IsNull("EvaluationValue");
			}

			public void SetEvaluationValueNull()
			{
				this["EvaluationValue"] = global::System.Convert.DBNull;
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
				global::System.Data.DataColumn columnTimestamp = new global::System.Data.DataColumn("Timestamp", typeof(global::System.DateTime));
				columnTimestamp.AllowDBNull = false;
				Columns.Add(columnTimestamp);
				global::System.Data.DataColumn columnSequenceNumber = new global::System.Data.DataColumn("SequenceNumber", typeof(byte));
				columnSequenceNumber.AllowDBNull = false;
				Columns.Add(columnSequenceNumber);
				global::System.Data.DataColumn columnMainModemRSSIValue = new global::System.Data.DataColumn("MainModemRSSIValue", typeof(int));
				Columns.Add(columnMainModemRSSIValue);
				global::System.Data.DataColumn columnBackupModemRSSIValue = new global::System.Data.DataColumn("BackupModemRSSIValue", typeof(int));
				Columns.Add(columnBackupModemRSSIValue);
				global::System.Data.DataColumn columnRSSIValue = new global::System.Data.DataColumn("RSSIValue", typeof(int));
				Columns.Add(columnRSSIValue);
				global::System.Data.DataColumn columnDecibelValue = new global::System.Data.DataColumn("DecibelValue", typeof(int));
				Columns.Add(columnDecibelValue);
				global::System.Data.DataColumn columnEvaluationValue = new global::System.Data.DataColumn("EvaluationValue", typeof(int));
				Columns.Add(columnEvaluationValue);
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

			public global::System.DateTime Timestamp
			{
				get { return (global::System.DateTime)this["Timestamp"]; }
				set { this["Timestamp"] = value; }
			}

			public byte SequenceNumber
			{
				get { return (byte)this["SequenceNumber"]; }
				set { this["SequenceNumber"] = value; }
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
				get
				{
					if (IsNull("RSSIValue"))
					{
						throw new global::System.Data.StrongTypingException("The value for column 'RSSIValue' in table 'ChildDeviceLinkQuality_Dynamic' is DBNull.", null);
					}
					return (int)this["RSSIValue"];
				}
				set { this["RSSIValue"] = value; }
			}

			public bool IsRSSIValueNull()
			{
				return IsNull("RSSIValue");
			}

			public void SetRSSIValueNull()
			{
				this["RSSIValue"] = global::System.Convert.DBNull;
			}

			public int DecibelValue
			{
				get
				{
					if (IsNull("DecibelValue"))
					{
						throw new global::System.Data.StrongTypingException("The value for column 'DecibelValue' in table 'ChildDeviceLinkQuality_Dynamic' is DBNull.", null);
					}
					return (int)this["DecibelValue"];
				}
				set { this["DecibelValue"] = value; }
			}

			public bool IsDecibelValueNull()
			{
				return IsNull("DecibelValue");
			}

			public void SetDecibelValueNull()
			{
				this["DecibelValue"] = global::System.Convert.DBNull;
			}

			public int EvaluationValue
			{
				get
				{
					if (IsNull("EvaluationValue"))
					{
						throw new global::System.Data.StrongTypingException("The value for column 'EvaluationValue' in table 'ChildDeviceLinkQuality_Dynamic' is DBNull.", null);
					}
					return (int)this["EvaluationValue"];
				}
				set { this["EvaluationValue"] = value; }
			}

			public bool IsEvaluationValueNull()
			{
				return IsNull("EvaluationValue");
			}

			public void SetEvaluationValueNull()
			{
				this["EvaluationValue"] = global::System.Convert.DBNull;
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
				global::System.Data.DataColumn columnTimestamp = new global::System.Data.DataColumn("Timestamp", typeof(global::System.DateTime));
				columnTimestamp.AllowDBNull = false;
				Columns.Add(columnTimestamp);
				global::System.Data.DataColumn columnSequenceNumber = new global::System.Data.DataColumn("SequenceNumber", typeof(byte));
				columnSequenceNumber.AllowDBNull = false;
				Columns.Add(columnSequenceNumber);
				global::System.Data.DataColumn columnMainModemRSSIValue = new global::System.Data.DataColumn("MainModemRSSIValue", typeof(int));
				Columns.Add(columnMainModemRSSIValue);
				global::System.Data.DataColumn columnBackupModemRSSIValue = new global::System.Data.DataColumn("BackupModemRSSIValue", typeof(int));
				Columns.Add(columnBackupModemRSSIValue);
				global::System.Data.DataColumn columnRSSIValue = new global::System.Data.DataColumn("RSSIValue", typeof(int));
				Columns.Add(columnRSSIValue);
				global::System.Data.DataColumn columnDecibelValue = new global::System.Data.DataColumn("DecibelValue", typeof(int));
				Columns.Add(columnDecibelValue);
				global::System.Data.DataColumn columnEvaluationValue = new global::System.Data.DataColumn("EvaluationValue", typeof(int));
				Columns.Add(columnEvaluationValue);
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

			public global::System.DateTime Timestamp
			{
				get { return (global::System.DateTime)this["Timestamp"]; }
				set { this["Timestamp"] = value; }
			}

			public byte SequenceNumber
			{
				get { return (byte)this["SequenceNumber"]; }
				set { this["SequenceNumber"] = value; }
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
				get
				{
					if (IsNull("RSSIValue"))
					{
						throw new global::System.Data.StrongTypingException("The value for column 'RSSIValue' in table 'RFDeviceLinkQuality_Static' is DBNull.", null);
					}
					return (int)this["RSSIValue"];
				}
				set { this["RSSIValue"] = value; }
			}

			public bool IsRSSIValueNull()
			{
				return IsNull("RSSIValue");
			}

			public void SetRSSIValueNull()
			{
				this["RSSIValue"] = global::System.Convert.DBNull;
			}

			public int DecibelValue
			{
				get
				{
					if (IsNull("DecibelValue"))
					{
						throw new global::System.Data.StrongTypingException("The value for column 'DecibelValue' in table 'RFDeviceLinkQuality_Static' is DBNull.", null);
					}
					return (int)this["DecibelValue"];
				}
				set { this["DecibelValue"] = value; }
			}

			public bool IsDecibelValueNull()
			{
				return IsNull("DecibelValue");
			}

			public void SetDecibelValueNull()
			{
				this["DecibelValue"] = global::System.Convert.DBNull;
			}

			public int EvaluationValue
			{
				get
				{
					if (IsNull("EvaluationValue"))
					{
						throw new global::System.Data.StrongTypingException("The value for column 'EvaluationValue' in table 'RFDeviceLinkQuality_Static' is DBNull.", null);
					}
					return (int)this["EvaluationValue"];
				}
				set { this["EvaluationValue"] = value; }
			}

			public bool IsEvaluationValueNull()
			{
				return IsNull("EvaluationValue");
			}

			public void SetEvaluationValueNull()
			{
				this["EvaluationValue"] = global::System.Convert.DBNull;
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
				global::System.Data.DataColumn columnTimestamp = new global::System.Data.DataColumn("Timestamp", typeof(global::System.DateTime));
				columnTimestamp.AllowDBNull = false;
				Columns.Add(columnTimestamp);
				global::System.Data.DataColumn columnSequenceNumber = new global::System.Data.DataColumn("SequenceNumber", typeof(byte));
				columnSequenceNumber.AllowDBNull = false;
				Columns.Add(columnSequenceNumber);
				global::System.Data.DataColumn columnAverageRSSIValue = new global::System.Data.DataColumn("AverageRSSIValue", typeof(int));
				Columns.Add(columnAverageRSSIValue);
				global::System.Data.DataColumn columnAverageTrafficValue = new global::System.Data.DataColumn("AverageTrafficValue", typeof(double));
				Columns.Add(columnAverageTrafficValue);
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

			public global::System.DateTime Timestamp
			{
				get { return (global::System.DateTime)this["Timestamp"]; }
				set { this["Timestamp"] = value; }
			}

			public byte SequenceNumber
			{
				get { return (byte)this["SequenceNumber"]; }
				set { this["SequenceNumber"] = value; }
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
				get
				{
					if (IsNull("AverageTrafficValue"))
					{
						throw new global::System.Data.StrongTypingException("The value for column 'AverageTrafficValue' in table 'NetworkDeviceTraffic' is DBNull.", null);
					}
					return (double)this["AverageTrafficValue"];
				}
				set { this["AverageTrafficValue"] = value; }
			}

			public bool IsAverageTrafficValueNull()
			{
				return IsNull("AverageTrafficValue");
			}

			public void SetAverageTrafficValueNull()
			{
				this["AverageTrafficValue"] = global::System.Convert.DBNull;
			}
		}
	}
}
