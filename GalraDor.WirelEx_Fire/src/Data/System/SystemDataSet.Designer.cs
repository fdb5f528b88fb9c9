// Typed DataSet in the style of the Visual Studio generator: catalogue of network device types (Type and Name together identify a row).
namespace GalraDor.WirelEx_Fire.Data.System
{
	[global::System.Serializable]
	public partial class SystemDataSet : global::System.Data.DataSet
	{
		private NetworkDeviceTypesDataTable tableNetworkDeviceTypes;
		private TranslatorMapDataTable tableTranslatorMap;

		public SystemDataSet()
		{
			DataSetName = "SystemDataSet";
			tableNetworkDeviceTypes = new NetworkDeviceTypesDataTable();
			Tables.Add(tableNetworkDeviceTypes);
			tableTranslatorMap = new TranslatorMapDataTable();
			Tables.Add(tableTranslatorMap);
		}

		public NetworkDeviceTypesDataTable NetworkDeviceTypes
		{
			get { return tableNetworkDeviceTypes; }
		}

		public TranslatorMapDataTable TranslatorMap
		{
			get { return tableTranslatorMap; }
		}

		public partial class NetworkDeviceTypesDataTable : global::System.Data.TypedTableBase<NetworkDeviceTypesRow>
		{
			public NetworkDeviceTypesDataTable()
			{
				TableName = "NetworkDeviceTypes";
				global::System.Data.DataColumn columnType = new global::System.Data.DataColumn("Type", typeof(global::GalraDor.WirelEx_Fire.Data.ENetworkDeviceType));
				columnType.AllowDBNull = false;
				Columns.Add(columnType);
				global::System.Data.DataColumn columnSubtype = new global::System.Data.DataColumn("Subtype", typeof(byte));
				columnSubtype.AllowDBNull = false;
				Columns.Add(columnSubtype);
				global::System.Data.DataColumn columnCategory = new global::System.Data.DataColumn("Category", typeof(global::GalraDor.WirelEx_Fire.Utilities.ENetworkDeviceCategory));
				columnCategory.AllowDBNull = false;
				Columns.Add(columnCategory);
				global::System.Data.DataColumn columnName = new global::System.Data.DataColumn("Name", typeof(string));
				columnName.AllowDBNull = false;
				Columns.Add(columnName);
				global::System.Data.DataColumn columnDescription = new global::System.Data.DataColumn("Description", typeof(string));
				Columns.Add(columnDescription);
				global::System.Data.DataColumn columnMaxDevices = new global::System.Data.DataColumn("MaxDevices", typeof(int));
				Columns.Add(columnMaxDevices);
				global::System.Data.DataColumn columnInterfaceType = new global::System.Data.DataColumn("InterfaceType", typeof(global::GalraDor.WirelEx_Fire.Utilities.EInterfaceType));
				columnInterfaceType.AllowDBNull = false;
				Columns.Add(columnInterfaceType);
				global::System.Data.DataColumn columnSeparatedDevicesAddress = new global::System.Data.DataColumn("SeparatedDevicesAddress", typeof(bool));
				columnSeparatedDevicesAddress.DefaultValue = false;
				Columns.Add(columnSeparatedDevicesAddress);
				global::System.Data.DataColumn columnMinDeviceLoopAddress = new global::System.Data.DataColumn("MinDeviceLoopAddress", typeof(int));
				Columns.Add(columnMinDeviceLoopAddress);
				global::System.Data.DataColumn columnMaxDeviceLoopAddress = new global::System.Data.DataColumn("MaxDeviceLoopAddress", typeof(int));
				Columns.Add(columnMaxDeviceLoopAddress);
				global::System.Data.DataColumn columnDefaultSupervisionPeriod = new global::System.Data.DataColumn("DefaultSupervisionPeriod", typeof(global::GalraDor.WirelEx_Fire.Utilities.ESupervisionPeriod));
				columnDefaultSupervisionPeriod.AllowDBNull = false;
				Columns.Add(columnDefaultSupervisionPeriod);
				global::System.Data.DataColumn columnDefaultCheckupPeriod = new global::System.Data.DataColumn("DefaultCheckupPeriod", typeof(global::GalraDor.WirelEx_Fire.Utilities.ECheckupPeriod));
				columnDefaultCheckupPeriod.AllowDBNull = false;
				Columns.Add(columnDefaultCheckupPeriod);
				global::System.Data.DataColumn columnDefaultCheckMainPowerSupply = new global::System.Data.DataColumn("DefaultCheckMainPowerSupply", typeof(bool));
				columnDefaultCheckMainPowerSupply.DefaultValue = false;
				Columns.Add(columnDefaultCheckMainPowerSupply);
				global::System.Data.DataColumn columnDefaultCheckStandbyPowerSupply = new global::System.Data.DataColumn("DefaultCheckStandbyPowerSupply", typeof(bool));
				columnDefaultCheckStandbyPowerSupply.DefaultValue = false;
				Columns.Add(columnDefaultCheckStandbyPowerSupply);
				global::System.Data.DataColumn columnSupportedRoutingMode = new global::System.Data.DataColumn("SupportedRoutingMode", typeof(global::GalraDor.WirelEx_Fire.Utilities.FSupportedRoutingMode));
				columnSupportedRoutingMode.AllowDBNull = false;
				Columns.Add(columnSupportedRoutingMode);
				global::System.Data.DataColumn columnObsolete = new global::System.Data.DataColumn("Obsolete", typeof(bool));
				columnObsolete.DefaultValue = false;
				Columns.Add(columnObsolete);
				global::System.Data.DataColumn columnSmallIconName = new global::System.Data.DataColumn("SmallIconName", typeof(string));
				Columns.Add(columnSmallIconName);
				global::System.Data.DataColumn columnLargeIconName = new global::System.Data.DataColumn("LargeIconName", typeof(string));
				Columns.Add(columnLargeIconName);
				global::System.Data.DataColumn columnSmallBWIconName = new global::System.Data.DataColumn("SmallBWIconName", typeof(string));
				Columns.Add(columnSmallBWIconName);
				global::System.Data.DataColumn columnLargeBWIconName = new global::System.Data.DataColumn("LargeBWIconName", typeof(string));
				Columns.Add(columnLargeBWIconName);
				Constraints.Add(new global::System.Data.UniqueConstraint("NetworkDeviceTypesKey", new[] { Columns["Type"], Columns["Name"] }, true));
			}

			public NetworkDeviceTypesRow NewNetworkDeviceTypesRow()
			{
				return (NetworkDeviceTypesRow)NewRow();
			}

			public void AddNetworkDeviceTypesRow(NetworkDeviceTypesRow row)
			{
				Rows.Add(row);
			}

			protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder)
			{
				return new NetworkDeviceTypesRow(builder);
			}

			protected override global::System.Type GetRowType()
			{
				return typeof(NetworkDeviceTypesRow);
			}
		}

		public partial class NetworkDeviceTypesRow : global::System.Data.DataRow
		{
			internal NetworkDeviceTypesRow(global::System.Data.DataRowBuilder builder) : base(builder)
			{
			}

			public global::GalraDor.WirelEx_Fire.Data.ENetworkDeviceType Type
			{
				get { return (global::GalraDor.WirelEx_Fire.Data.ENetworkDeviceType)this["Type"]; }
				set { this["Type"] = value; }
			}

			public byte Subtype
			{
				get { return (byte)this["Subtype"]; }
				set { this["Subtype"] = value; }
			}

			public global::GalraDor.WirelEx_Fire.Utilities.ENetworkDeviceCategory Category
			{
				get { return (global::GalraDor.WirelEx_Fire.Utilities.ENetworkDeviceCategory)this["Category"]; }
				set { this["Category"] = value; }
			}

			public string Name
			{
				get { return (string)this["Name"]; }
				set { this["Name"] = value; }
			}

			public string Description
			{
				get
				{
					if (IsNull("Description"))
					{
						throw new global::System.Data.StrongTypingException("The value for column 'Description' in table 'NetworkDeviceTypes' is DBNull.", null);
					}
					return (string)this["Description"];
				}
				set { this["Description"] = value; }
			}

			public bool IsDescriptionNull()
			{
				return IsNull("Description");
			}

			public void SetDescriptionNull()
			{
				this["Description"] = global::System.Convert.DBNull;
			}

			public int MaxDevices
			{
				get
				{
					if (IsNull("MaxDevices"))
					{
						throw new global::System.Data.StrongTypingException("The value for column 'MaxDevices' in table 'NetworkDeviceTypes' is DBNull.", null);
					}
					return (int)this["MaxDevices"];
				}
				set { this["MaxDevices"] = value; }
			}

			public bool IsMaxDevicesNull()
			{
				return IsNull("MaxDevices");
			}

			public void SetMaxDevicesNull()
			{
				this["MaxDevices"] = global::System.Convert.DBNull;
			}

			public global::GalraDor.WirelEx_Fire.Utilities.EInterfaceType InterfaceType
			{
				get { return (global::GalraDor.WirelEx_Fire.Utilities.EInterfaceType)this["InterfaceType"]; }
				set { this["InterfaceType"] = value; }
			}

			public bool SeparatedDevicesAddress
			{
				get
				{
					if (IsNull("SeparatedDevicesAddress"))
					{
						throw new global::System.Data.StrongTypingException("The value for column 'SeparatedDevicesAddress' in table 'NetworkDeviceTypes' is DBNull.", null);
					}
					return (bool)this["SeparatedDevicesAddress"];
				}
				set { this["SeparatedDevicesAddress"] = value; }
			}

			public int MinDeviceLoopAddress
			{
				get
				{
					if (IsNull("MinDeviceLoopAddress"))
					{
						throw new global::System.Data.StrongTypingException("The value for column 'MinDeviceLoopAddress' in table 'NetworkDeviceTypes' is DBNull.", null);
					}
					return (int)this["MinDeviceLoopAddress"];
				}
				set { this["MinDeviceLoopAddress"] = value; }
			}

			public bool IsMinDeviceLoopAddressNull()
			{
				return IsNull("MinDeviceLoopAddress");
			}

			public void SetMinDeviceLoopAddressNull()
			{
				this["MinDeviceLoopAddress"] = global::System.Convert.DBNull;
			}

			public int MaxDeviceLoopAddress
			{
				get
				{
					if (IsNull("MaxDeviceLoopAddress"))
					{
						throw new global::System.Data.StrongTypingException("The value for column 'MaxDeviceLoopAddress' in table 'NetworkDeviceTypes' is DBNull.", null);
					}
					return (int)this["MaxDeviceLoopAddress"];
				}
				set { this["MaxDeviceLoopAddress"] = value; }
			}

			public bool IsMaxDeviceLoopAddressNull()
			{
				return IsNull("MaxDeviceLoopAddress");
			}

			public void SetMaxDeviceLoopAddressNull()
			{
				this["MaxDeviceLoopAddress"] = global::System.Convert.DBNull;
			}

			public global::GalraDor.WirelEx_Fire.Utilities.ESupervisionPeriod DefaultSupervisionPeriod
			{
				get { return (global::GalraDor.WirelEx_Fire.Utilities.ESupervisionPeriod)this["DefaultSupervisionPeriod"]; }
				set { this["DefaultSupervisionPeriod"] = value; }
			}

			public global::GalraDor.WirelEx_Fire.Utilities.ECheckupPeriod DefaultCheckupPeriod
			{
				get { return (global::GalraDor.WirelEx_Fire.Utilities.ECheckupPeriod)this["DefaultCheckupPeriod"]; }
				set { this["DefaultCheckupPeriod"] = value; }
			}

			public bool DefaultCheckMainPowerSupply
			{
				get
				{
					if (IsNull("DefaultCheckMainPowerSupply"))
					{
						throw new global::System.Data.StrongTypingException("The value for column 'DefaultCheckMainPowerSupply' in table 'NetworkDeviceTypes' is DBNull.", null);
					}
					return (bool)this["DefaultCheckMainPowerSupply"];
				}
				set { this["DefaultCheckMainPowerSupply"] = value; }
			}

			public bool DefaultCheckStandbyPowerSupply
			{
				get
				{
					if (IsNull("DefaultCheckStandbyPowerSupply"))
					{
						throw new global::System.Data.StrongTypingException("The value for column 'DefaultCheckStandbyPowerSupply' in table 'NetworkDeviceTypes' is DBNull.", null);
					}
					return (bool)this["DefaultCheckStandbyPowerSupply"];
				}
				set { this["DefaultCheckStandbyPowerSupply"] = value; }
			}

			public global::GalraDor.WirelEx_Fire.Utilities.FSupportedRoutingMode SupportedRoutingMode
			{
				get { return (global::GalraDor.WirelEx_Fire.Utilities.FSupportedRoutingMode)this["SupportedRoutingMode"]; }
				set { this["SupportedRoutingMode"] = value; }
			}

			public bool Obsolete
			{
				get
				{
					if (IsNull("Obsolete"))
					{
						throw new global::System.Data.StrongTypingException("The value for column 'Obsolete' in table 'NetworkDeviceTypes' is DBNull.", null);
					}
					return (bool)this["Obsolete"];
				}
				set { this["Obsolete"] = value; }
			}

			public string SmallIconName
			{
				get
				{
					if (IsNull("SmallIconName"))
					{
						throw new global::System.Data.StrongTypingException("The value for column 'SmallIconName' in table 'NetworkDeviceTypes' is DBNull.", null);
					}
					return (string)this["SmallIconName"];
				}
				set { this["SmallIconName"] = value; }
			}

			public bool IsSmallIconNameNull()
			{
				return IsNull("SmallIconName");
			}

			public void SetSmallIconNameNull()
			{
				this["SmallIconName"] = global::System.Convert.DBNull;
			}

			public string LargeIconName
			{
				get
				{
					if (IsNull("LargeIconName"))
					{
						throw new global::System.Data.StrongTypingException("The value for column 'LargeIconName' in table 'NetworkDeviceTypes' is DBNull.", null);
					}
					return (string)this["LargeIconName"];
				}
				set { this["LargeIconName"] = value; }
			}

			public bool IsLargeIconNameNull()
			{
				return IsNull("LargeIconName");
			}

			public void SetLargeIconNameNull()
			{
				this["LargeIconName"] = global::System.Convert.DBNull;
			}

			public string SmallBWIconName
			{
				get
				{
					if (IsNull("SmallBWIconName"))
					{
						throw new global::System.Data.StrongTypingException("The value for column 'SmallBWIconName' in table 'NetworkDeviceTypes' is DBNull.", null);
					}
					return (string)this["SmallBWIconName"];
				}
				set { this["SmallBWIconName"] = value; }
			}

			public bool IsSmallBWIconNameNull()
			{
				return IsNull("SmallBWIconName");
			}

			public void SetSmallBWIconNameNull()
			{
				this["SmallBWIconName"] = global::System.Convert.DBNull;
			}

			public string LargeBWIconName
			{
				get
				{
					if (IsNull("LargeBWIconName"))
					{
						throw new global::System.Data.StrongTypingException("The value for column 'LargeBWIconName' in table 'NetworkDeviceTypes' is DBNull.", null);
					}
					return (string)this["LargeBWIconName"];
				}
				set { this["LargeBWIconName"] = value; }
			}

			public bool IsLargeBWIconNameNull()
			{
				return IsNull("LargeBWIconName");
			}

			public void SetLargeBWIconNameNull()
			{
				this["LargeBWIconName"] = global::System.Convert.DBNull;
			}
		}

		public partial class TranslatorMapDataTable : global::System.Data.TypedTableBase<TranslatorMapRow>
		{
			public TranslatorMapDataTable()
			{
				TableName = "TranslatorMap";
			}

			public TranslatorMapRow NewTranslatorMapRow()
			{
				return (TranslatorMapRow)NewRow();
			}

			public void AddTranslatorMapRow(TranslatorMapRow row)
			{
				Rows.Add(row);
			}

			protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder)
			{
				return new TranslatorMapRow(builder);
			}

			protected override global::System.Type GetRowType()
			{
				return typeof(TranslatorMapRow);
			}
		}

		public partial class TranslatorMapRow : global::System.Data.DataRow
		{
			internal TranslatorMapRow(global::System.Data.DataRowBuilder builder) : base(builder)
			{
			}
		}
	}
}
