/*
 * Shows a window that charts the recent link-quality history of one RF device and the traffic and
 * noise of its parent expander, redrawn once a second. The constructor stores the device, sets the
 * caption and registers background images by name. Load fixes the X ranges and legends, then
 * selects the first unit and starts the timer. Each tick and each unit change runs RefreshUI,
 * which rebuilds the device series, then rebuilds the expander series, and finally widens the
 * traffic axis from the points just drawn. MeasureUnit is set only by the two Switch methods and
 * decides whether device and noise values are plotted as decibels or as raw RSSI.
 */
using GalraDor.WirelEx_Fire.Data;
using GalraDor.WirelEx_Fire.Data.Managers;
using GalraDor.WirelEx_Fire.Extension;
using GalraDor.WirelEx_Fire.Extension.API;
using GalraDor.WirelEx_Fire.Extension.SystemMap;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace GalraDor.WirelEx_Fire.Pages.LinksQuality {
    public class LinksQualityHistoryForm : Form {
        #region Enums

        /// <summary>
        /// Chooses which values feed the device series and how noise is scaled. Decibel plots
        /// DecibelValue and converts the noise RSSI; RSSI plots the raw modem and noise readings.
        /// </summary>
        public enum EMeasureUnit {
            Decibel,
            RSSI
        }

        #endregion

        #region Internal fields

        /// <summary>
        /// The device being charted. Its concrete type picks the caption and, in static routing
        /// modes, which manager supplies its history. Its ParentExpander is used for the traffic
        /// and noise charts.
        /// </summary>
        private RFDevice RFDevice;

        /// <summary>
        /// Created in the public constructor and read by Load and the Switch methods for axis
        /// titles and legend texts.
        /// </summary>
        private ResourceManager textResources;
        /// <summary>
        /// Used only in the constructor, where each image is registered with the chart under the
        /// same name it has in the resources.
        /// </summary>
        private ResourceManager backgroundResources;

        /// <summary>
        /// Read on every refresh. It starts as Decibel and changes only through SwitchToDecibel or
        /// SwitchToRSSI.
        /// </summary>
        private EMeasureUnit MeasureUnit;

        #endregion

        #region Designer fields

        private IContainer components;
        private ToolStripContainer ToolStripContainer;
        private Chart HistoryChart;
        /// <summary>
        /// A Windows Forms timer, so Tick runs on the UI thread. Its 1000 ms interval is set in
        /// InitializeComponent.
        /// </summary>
        private System.Windows.Forms.Timer UpdateTimer;
        private ToolStrip toolStrip;
        private ToolStripComboBox axisToolStripComboBox;

        #endregion

        #region Constructors

        /// <summary>
        /// Runs the designer setup before anything touches the chart and defaults to Decibel. It is
        /// private, so callers must supply a device through the other constructor.
        /// </summary>
        private LinksQualityHistoryForm() {
            this.InitializeComponent();

            this.MeasureUnit = EMeasureUnit.Decibel;
        }

        /// <summary>
        /// Chains to the parameterless constructor first, so HistoryChart already exists when the
        /// background images are added below.
        /// </summary>
        public LinksQualityHistoryForm(RFDevice rfDevice) : this() {
            this.RFDevice = rfDevice;

            //Set form caption
            if (this.RFDevice is Expander) {
                Expander expander = (Expander) this.RFDevice;
                ExpanderData expanderData = ExpanderUtils.GetData(expander);
                this.Text = String.Format("{0} #{1}", expanderData.Name, expander.HWNumber);
            } else if (this.RFDevice is Extension.SystemMap.ChildDevice) {
                Extension.SystemMap.ChildDevice childDevice = (Extension.SystemMap.ChildDevice) this.RFDevice;
                Extension.API.ChildDeviceData childDeviceData = ChildDeviceUtils.GetData(childDevice);
                // Both branches use "name #number"; for example, the name Lobby and the number 4
                // give "Lobby #4". Any other device type keeps the caption applied from the form's
                // resources.
                this.Text = String.Format("{0} #{1}", childDeviceData.Name, childDevice.Number);
            }

            // Both resource base names are looked up in this assembly. A wrong name fails only
            // when a string or image is first requested.
            textResources = new ResourceManager("GalraDor.WirelEx_Fire.Localization.Charts", typeof(LinksQualityHistoryForm).Assembly);
            backgroundResources = new ResourceManager("GalraDor.WirelEx_Fire.Images.ChartBackgrounds", typeof(LinksQualityHistoryForm).Assembly);

            // Images are added to the chart's Images collection under a name because
            // ChartArea.BackImage takes a name string. These five names are the only values this
            // form assigns to BackImage.
            Image image = (Image) this.backgroundResources.GetObject("LinkQualityChartBackgroundDB");
            NamedImage namedImage = new NamedImage("LinkQualityChartBackgroundDB", image);
            this.HistoryChart.Images.Add(namedImage);
            
            image = (Image) this.backgroundResources.GetObject("LinkQualityChartBackgroundRSSI");
            namedImage = new NamedImage("LinkQualityChartBackgroundRSSI", image);
            this.HistoryChart.Images.Add(namedImage);

            image = (Image) this.backgroundResources.GetObject("TrafficChartBackground510");
            namedImage = new NamedImage("TrafficChartBackground510", image);
            this.HistoryChart.Images.Add(namedImage);

            image = (Image) this.backgroundResources.GetObject("TrafficChartBackground520");
            namedImage = new NamedImage("TrafficChartBackground520", image);
            this.HistoryChart.Images.Add(namedImage);

            image = (Image) this.backgroundResources.GetObject("TrafficChartBackground540");
            namedImage = new NamedImage("TrafficChartBackground540", image);
            this.HistoryChart.Images.Add(namedImage);
        }

        #endregion

        #region Event handling

        private void LinksQualityHistoryForm_Load(object sender, EventArgs e) {
            //Settings connected expander bounds 
            this.HistoryChart.ChartAreas["DeviceSNR"].AxisX.Minimum = -Settings.LinksMaxSamples;
            this.HistoryChart.ChartAreas["DeviceSNR"].AxisX.Maximum = 0;
            this.HistoryChart.ChartAreas["ExpanderTraffic"].AxisX.Minimum = -Settings.LinksMaxSamples;
            this.HistoryChart.ChartAreas["ExpanderTraffic"].AxisX.Maximum = 0;
            this.HistoryChart.ChartAreas["ExpanderTraffic"].AxisY.Title = this.textResources.GetString("Axis_Traffic") + "\n[ % ]";
            this.HistoryChart.ChartAreas["ExpanderNoise"].AxisX.Minimum = -Settings.LinksMaxSamples;
            this.HistoryChart.ChartAreas["ExpanderNoise"].AxisX.Maximum = 0;
            // Starts with the image that matches the 0..20 traffic range set by the Switch
            // methods.
            this.HistoryChart.ChartAreas["ExpanderTraffic"].BackImage = "TrafficChartBackground520";

            this.HistoryChart.Series["MainModemSNR"].LegendText = this.textResources.GetString("Legend_MainModemSNR");
            this.HistoryChart.Series["BackupModemSNR"].LegendText = this.textResources.GetString("Legend_BackupModemSNR");
            this.HistoryChart.Series["Traffic"].LegendText = this.textResources.GetString("Legend_Traffic");
            this.HistoryChart.Series["Noise"].LegendText = this.textResources.GetString("Legend_Noise");

            // Selecting index 0 raises SelectedIndexChanged. That handler applies the decibel
            // axes, refreshes and starts the timer before the lines below run those steps again.
            this.axisToolStripComboBox.SelectedIndex = 0;

            RefreshUI();

            // Starting after the first refresh means the chart is already filled before the first
            // tick.
            this.UpdateTimer.Start();
        }

        /// <summary>
        /// The timer stops as soon as closing begins, so no tick arrives while the form is being
        /// closed.
        /// </summary>
        private void LinksQualityHistoryForm_FormClosing(object sender, FormClosingEventArgs e) {
            this.UpdateTimer.Stop();
        }

        /// <summary>
        /// Index 0 means decibels and any other index means RSSI. The timer is stopped during the
        /// switch and restarted afterwards, which also restarts its one-second interval.
        /// </summary>
        private void axisToolStripComboBox_SelectedIndexChanged(object sender, EventArgs e) {
            this.UpdateTimer.Stop();

            //Change chart axis label and measure unit
            if (this.axisToolStripComboBox.SelectedIndex == 0) {
                SwitchToDecibel();
            } else {
                SwitchToRSSI();
            }

            //Refresh chart
            RefreshUI();

            this.UpdateTimer.Start();

            // Clears the form's active control so keyboard focus leaves the combo box after a
            // choice.
            this.ActiveControl = null;
        }

        /// <summary>
        /// Each tick rebuilds every series from the managers' current history.
        /// </summary>
        private void UpdateTimer_Tick(object sender, EventArgs e) {
            RefreshUI();
        }

        #endregion

        /// <summary>
        /// Sets the decibel scales: device 0..80 with the dB background, traffic reset to 0..20 and
        /// noise -130..0 dBm. Resetting traffic here means RefreshTrafficChartBounds widens it
        /// again only when the data needs 40.
        /// </summary>
        private void SwitchToDecibel() {
            this.MeasureUnit = EMeasureUnit.Decibel;

            this.HistoryChart.ChartAreas["DeviceSNR"].AxisY.Maximum = 80;
            this.HistoryChart.ChartAreas["DeviceSNR"].AxisY.Minimum = 0;
            this.HistoryChart.ChartAreas["DeviceSNR"].AxisY.Title = this.textResources.GetString("Axis_DeviceSNR") + "\n[ dB ]";
            this.HistoryChart.ChartAreas["DeviceSNR"].BackImage = "LinkQualityChartBackgroundDB";

            this.HistoryChart.ChartAreas["ExpanderTraffic"].AxisY.Maximum = 20;
            this.HistoryChart.ChartAreas["ExpanderTraffic"].AxisY.Minimum = 0;

            this.HistoryChart.ChartAreas["ExpanderNoise"].AxisY.Maximum = 0;
            this.HistoryChart.ChartAreas["ExpanderNoise"].AxisY.Minimum = -130;
            this.HistoryChart.ChartAreas["ExpanderNoise"].AxisY.Title = this.textResources.GetString("Axis_Noise") + "\n[ dBm ]";
        }

        /// <summary>
        /// Same layout as SwitchToDecibel, except that the device background and title say RSSI and
        /// noise uses 0..80, matching the raw readings plotted in this mode.
        /// </summary>
        private void SwitchToRSSI() {
            this.MeasureUnit = EMeasureUnit.RSSI;

            this.HistoryChart.ChartAreas["DeviceSNR"].AxisY.Maximum = 80;
            this.HistoryChart.ChartAreas["DeviceSNR"].AxisY.Minimum = 0;
            this.HistoryChart.ChartAreas["DeviceSNR"].AxisY.Title = this.textResources.GetString("Axis_DeviceSNR") + "\n[ RSSI ]";
            this.HistoryChart.ChartAreas["DeviceSNR"].BackImage = "LinkQualityChartBackgroundRSSI";

            this.HistoryChart.ChartAreas["ExpanderTraffic"].AxisY.Maximum = 20;
            this.HistoryChart.ChartAreas["ExpanderTraffic"].AxisY.Minimum = 0;

            this.HistoryChart.ChartAreas["ExpanderNoise"].AxisY.Maximum = 80;
            this.HistoryChart.ChartAreas["ExpanderNoise"].AxisY.Minimum = 0;
            this.HistoryChart.ChartAreas["ExpanderNoise"].AxisY.Title = this.textResources.GetString("Axis_Noise") + "\n[ RSSI ]";
        }

        #region Chart refreshing

        /// <summary>
        /// Rebuilds the two device series from the history of the current routing mode. Each row
        /// becomes a point on MainModemSNR or BackupModemSNR, with an empty point on the other
        /// series so neither line bridges the gap.
        /// </summary>
        private void RefreshCurrentDeviceChart() {
            // Locks the chart object, the same lock taken by the other two refresh methods.
            lock (this.HistoryChart) {
                DataView currentDeviceLinkHistory = null;

                // Static modes key a child device by its parent expander number and child number,
                // and any other device by its own number. Dynamic_128 takes child devices only.
                ERoutingMode routingMode = SagittariusSystem.Instance.RoutingMode;
                switch (routingMode) {
                    case ERoutingMode.Static_32:
                    case ERoutingMode.Static_128: {
                        if (this.RFDevice is Extension.SystemMap.ChildDevice) {
                            Extension.SystemMap.ChildDevice childDevice = (Extension.SystemMap.ChildDevice) this.RFDevice;
                            currentDeviceLinkHistory = ChildDeviceLinkQualityManager_Static.GetValuesHistory(childDevice.ParentExpander.HWNumber, childDevice.Number);
                        } else {
                            NetworkDevice networkDevice = (NetworkDevice) this.RFDevice;
                            currentDeviceLinkHistory = NetworkDeviceLinkQualityManager_Static.GetValuesHistory(networkDevice.HWNumber);
                        }

                        break;
                    }

                    case ERoutingMode.Dynamic_128: {
                        Extension.SystemMap.ChildDevice childDevice = (Extension.SystemMap.ChildDevice) this.RFDevice;
                        currentDeviceLinkHistory = ChildDeviceLinkQualityManager_Dynamic.GetValuesHistory(childDevice.ParentExpander.HWNumber, childDevice.Number);
                        break;
                    }
                }

                this.HistoryChart.Series["MainModemSNR"].Points.Clear();
                this.HistoryChart.Series["BackupModemSNR"].Points.Clear();
                if (currentDeviceLinkHistory.Count > 0) {
                    for (int i = 0; i < currentDeviceLinkHistory.Count; i++) {
                        // With 5 rows, i = 0..4 gives x = -4..0, so the last row sits at the right
                        // edge of the axis.
                        int sampleNumber = i + 1 - currentDeviceLinkHistory.Count;

                        DataRowView row = currentDeviceLinkHistory[i];

                        // A DBNull reading counts as 0, which sends the row on to the later
                        // branches below.
                        int mainRSSI = 0;
                        if (!Convert.IsDBNull(row["MainModemRSSIValue"])) {
                            // This is an unboxing cast, so the column must hold an int exactly,
                            // not another numeric type.
                            mainRSSI = (int) row["MainModemRSSIValue"];
                        }

                        int backupRSSI = 0;
                        if (!Convert.IsDBNull(row["BackupModemRSSIValue"])) {
                            backupRSSI = (int) row["BackupModemRSSIValue"];
                        }

                        // Main is used whenever its reading is positive, even if backup is
                        // positive too. Backup is used only when main is 0 or missing.
                        if (mainRSSI > 0) {
                            switch (this.MeasureUnit) {
                                case EMeasureUnit.Decibel: {
                                    // In decibel mode the row's DecibelValue is plotted whichever
                                    // modem is active. In RSSI mode that modem's own reading is
                                    // plotted.
                                    int decibelValue = (int) row["DecibelValue"];
                                    this.HistoryChart.Series["MainModemSNR"].Points.AddXY(sampleNumber, decibelValue);
                                    break;
                                }

                                case EMeasureUnit.RSSI: {
                                    this.HistoryChart.Series["MainModemSNR"].Points.AddXY(sampleNumber, mainRSSI);
                                    break;
                                }
                            }

                            //Empty point on the other series to interrupt its line
                            DataPoint dataPoint = new DataPoint(sampleNumber, double.NaN);
                            dataPoint.IsEmpty = true;
                            this.HistoryChart.Series["BackupModemSNR"].Points.Add(dataPoint);
                        } else if (backupRSSI > 0) {
                            //Empty point on the other series to interrupt its line
                            DataPoint dataPoint = new DataPoint(sampleNumber, double.NaN);
                            dataPoint.IsEmpty = true;
                            this.HistoryChart.Series["MainModemSNR"].Points.Add(dataPoint);

                            switch (this.MeasureUnit) {
                                case EMeasureUnit.Decibel: {
                                    int decibelValue = (int) row["DecibelValue"];
                                    this.HistoryChart.Series["BackupModemSNR"].Points.AddXY(sampleNumber, decibelValue);
                                    break;
                                }

                                case EMeasureUnit.RSSI: {
                                    this.HistoryChart.Series["BackupModemSNR"].Points.AddXY(sampleNumber, backupRSSI);
                                    break;
                                }
                            }
                        } else {
                            // When neither modem reported, the point still goes on the main
                            // series, at DecibelValue or at 0 in RSSI mode, so the main line
                            // continues through the sample.
                            switch (this.MeasureUnit) {
                                case EMeasureUnit.Decibel: {
                                    int decibelValue = (int) row["DecibelValue"];
                                    this.HistoryChart.Series["MainModemSNR"].Points.AddXY(sampleNumber, decibelValue);
                                    break;
                                }

                                case EMeasureUnit.RSSI: {
                                    this.HistoryChart.Series["MainModemSNR"].Points.AddXY(sampleNumber, mainRSSI);
                                    break;
                                }
                            }
                        }
                    }
                }

                //If there are no points, add one empty point to prevent chart area expansion
                if (this.HistoryChart.Series["MainModemSNR"].Points.Count == 0 && this.HistoryChart.Series["BackupModemSNR"].Points.Count == 0) {
                    this.HistoryChart.Series["MainModemSNR"].Points.AddXY(0, 0);
                }
            }
        }

        /// <summary>
        /// Rebuilds the Noise and Traffic series from the traffic history of the device's parent
        /// expander. It adds one point per row, with the same x numbering as the device chart.
        /// </summary>
        private void RefreshConnectedExpanderChart() {
            lock (this.HistoryChart) {
                DataView connectedExpanderHistory = NetworkDeviceTrafficManager.GetValuesHistory(this.RFDevice.ParentExpander.HWNumber);

                this.HistoryChart.Series["Noise"].Points.Clear();
                this.HistoryChart.Series["Traffic"].Points.Clear();

                if (connectedExpanderHistory.Count > 0) {
                    for (int i = 0; i < connectedExpanderHistory.Count; i++) {
                        int sampleNumber = i + 1 - connectedExpanderHistory.Count;

                        // Rows without an average RSSI add no Noise point. Noise can then hold
                        // fewer points than Traffic, and its line joins the neighbouring samples.
                        if (!Convert.IsDBNull(connectedExpanderHistory[i]["AverageRSSIValue"])) {
                            int rssi = (int) connectedExpanderHistory[i]["AverageRSSIValue"];

                            switch (this.MeasureUnit) {
                                case EMeasureUnit.Decibel: {
                                    // For example, an RSSI of 20 gives 20 × 1.5 − 95 − 45 = −110,
                                    // which is inside the −130..0 range set by SwitchToDecibel.
                                    double decibelValue = ((double) rssi) * 1.5 - 95 - 45;
                                    this.HistoryChart.Series["Noise"].Points.AddXY(sampleNumber, decibelValue);
                                    break;
                                }

                                case EMeasureUnit.RSSI: {
                                    this.HistoryChart.Series["Noise"].Points.AddXY(sampleNumber, rssi);
                                    break;
                                }
                            }
                        }

                        double traffic = (double) connectedExpanderHistory[i]["AverageTrafficValue"];
                        this.HistoryChart.Series["Traffic"].Points.AddXY(sampleNumber, traffic);
                    }
                }

                //If there are no points, add one empty point to prevent chart area expansion
                if (this.HistoryChart.Series["Noise"].Points.Count == 0) {
                    this.HistoryChart.Series["Noise"].Points.AddXY(0, 0);
                }

                // RefreshTrafficChartBounds also reads this (0,0) placeholder, and a value of 0
                // never raises its maximum.
                if (this.HistoryChart.Series["Traffic"].Points.Count == 0) {
                    this.HistoryChart.Series["Traffic"].Points.AddXY(0, 0);
                }
            }
        }

        /// <summary>
        /// Raises the traffic Y maximum to 10, 20 or 40 based on the Traffic points already drawn,
        /// so it must run after RefreshConnectedExpanderChart.
        /// </summary>
        private void RefreshTrafficChartBounds() {
            lock (this.HistoryChart) {
                DataView connectedExpanderHistory = NetworkDeviceTrafficManager.GetValuesHistory(this.RFDevice.ParentExpander.HWNumber);
                // With no history at all, the maximum is forced back to 10 and the background is
                // left unchanged.
                if (connectedExpanderHistory.Count == 0) {
                    this.HistoryChart.ChartAreas["ExpanderTraffic"].AxisY.Maximum = 10;
                    return;
                }

                double trafficAxisMaximum = 0;
                String imageName = null;

                foreach (DataPoint dataPoint in this.HistoryChart.Series["Traffic"].Points) {
                    double traffic = dataPoint.YValues[0];
                    // Only a point above the running maximum can change the bucket. For example,
                    // points 4, 15, 8 give 10, then 20, and 8 is skipped, ending at 20 with the
                    // 520 image.
                    if (traffic > trafficAxisMaximum) {
                        if (traffic < 10) {
                            trafficAxisMaximum = 10;
                            imageName = "TrafficChartBackground510";
                        }
                        
                        if (traffic >= 10 && traffic < 20) {
                            trafficAxisMaximum = 20;
                            imageName = "TrafficChartBackground520";
                        }
                        
                        if (traffic >= 20) {
                            trafficAxisMaximum = 40;
                            imageName = "TrafficChartBackground540";
                        }
                    }
                }

                // The axis is only raised here, never lowered. Lowering happens in the Switch
                // methods and in the empty-history case.
                if (trafficAxisMaximum > this.HistoryChart.ChartAreas["ExpanderTraffic"].AxisY.Maximum) {
                    this.HistoryChart.ChartAreas["ExpanderTraffic"].AxisY.Maximum = trafficAxisMaximum;
                    this.HistoryChart.ChartAreas["ExpanderTraffic"].BackImage = imageName;
                }
            }
        }

        /// <summary>
        /// Order matters: the bounds step reads the Traffic points that the expander step has just
        /// replaced.
        /// </summary>
        private void RefreshUI() {
            RefreshCurrentDeviceChart();
            RefreshConnectedExpanderChart();
            RefreshTrafficChartBounds();
        }

        #endregion

        #region Designer

        /// <summary>
        /// Disposes the designer container, which owns the update timer, before the base form
        /// cleanup.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && this.components != null) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-built layout. The chart area names DeviceSNR, ExpanderTraffic and
        /// ExpanderNoise, and the series names MainModemSNR, BackupModemSNR, Traffic and Noise, are
        /// the keys every other method looks up, so renaming one here breaks those lookups. It also
        /// wires Load, FormClosing, the combo box and the one-second timer. The axis ranges and
        /// titles set here are later overwritten by Load and the Switch methods.
        /// </summary>
        private void InitializeComponent() {
            this.components = new Container();
            ChartArea deviceSNRChartArea = new ChartArea();
            ChartArea expanderTrafficChartArea = new ChartArea();
            ChartArea expanderNoiseChartArea = new ChartArea();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(LinksQualityHistoryForm));
            Legend legend = new Legend();
            Series mainModemSNRSeries = new Series();
            Series backupModemSNRSeries = new Series();
            Series trafficSeries = new Series();
            Series noiseSeries = new Series();
            this.ToolStripContainer = new ToolStripContainer();
            this.HistoryChart = new Chart();
            this.toolStrip = new ToolStrip();
            this.axisToolStripComboBox = new ToolStripComboBox();
            this.UpdateTimer = new System.Windows.Forms.Timer(this.components);
            this.ToolStripContainer.ContentPanel.SuspendLayout();
            this.ToolStripContainer.TopToolStripPanel.SuspendLayout();
            this.ToolStripContainer.SuspendLayout();
            ((ISupportInitialize) this.HistoryChart).BeginInit();
            this.toolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // ToolStripContainer
            // 
            this.ToolStripContainer.ContentPanel.Controls.Add(this.HistoryChart);
            resources.ApplyResources(this.ToolStripContainer.ContentPanel, "ToolStripContainer.ContentPanel");
            resources.ApplyResources(this.ToolStripContainer, "ToolStripContainer");
            this.ToolStripContainer.Name = "ToolStripContainer";
            this.ToolStripContainer.TopToolStripPanel.Controls.Add(this.toolStrip);
            // 
            // HistoryChart
            // 
            deviceSNRChartArea.AxisX.Crossing = double.MinValue;
            deviceSNRChartArea.AxisX.IsMarginVisible = false;
            deviceSNRChartArea.AxisX.MajorGrid.LineColor = Color.Gainsboro;
            deviceSNRChartArea.AxisX.MajorTickMark.LineColor = Color.Gainsboro;
            deviceSNRChartArea.AxisX.TitleAlignment = StringAlignment.Far;
            deviceSNRChartArea.AxisX2.MajorGrid.LineColor = Color.Gainsboro;
            deviceSNRChartArea.AxisY.Interval = 10;
            deviceSNRChartArea.AxisY.IntervalType = DateTimeIntervalType.Number;
            deviceSNRChartArea.AxisY.MajorGrid.Interval = 0;
            deviceSNRChartArea.AxisY.MajorGrid.LineColor = Color.LightGray;
            deviceSNRChartArea.AxisY.MajorGrid.LineDashStyle = ChartDashStyle.Dash;
            deviceSNRChartArea.AxisY.MajorTickMark.LineColor = Color.LightGray;
            deviceSNRChartArea.AxisY.MajorTickMark.LineDashStyle = ChartDashStyle.Dash;
            deviceSNRChartArea.AxisY.Maximum = 80;
            deviceSNRChartArea.AxisY.Minimum = 0;
            deviceSNRChartArea.AxisY.Title = "Device SNR";
            deviceSNRChartArea.BackImageWrapMode = ChartImageWrapMode.Scaled;
            deviceSNRChartArea.CursorX.LineWidth = 10;
            deviceSNRChartArea.CursorY.LineWidth = 10;
            deviceSNRChartArea.IsSameFontSizeForAllAxes = true;
            deviceSNRChartArea.Name = "DeviceSNR";
            expanderTrafficChartArea.AxisX.IsMarginVisible = false;
            expanderTrafficChartArea.AxisX.MajorGrid.LineColor = Color.LightGray;
            expanderTrafficChartArea.AxisX.MajorGrid.LineDashStyle = ChartDashStyle.Dash;
            expanderTrafficChartArea.AxisX.MajorTickMark.LineColor = Color.LightGray;
            expanderTrafficChartArea.AxisX.MajorTickMark.LineDashStyle = ChartDashStyle.Dash;
            expanderTrafficChartArea.AxisY.MajorGrid.LineColor = Color.LightGray;
            expanderTrafficChartArea.AxisY.MajorGrid.LineDashStyle = ChartDashStyle.Dash;
            expanderTrafficChartArea.AxisY.MajorTickMark.LineColor = Color.LightGray;
            expanderTrafficChartArea.AxisY.MajorTickMark.LineDashStyle = ChartDashStyle.Dash;
            expanderTrafficChartArea.AxisY.Maximum = 10;
            expanderTrafficChartArea.AxisY.Minimum = 0;
            expanderTrafficChartArea.AxisY.Title = "Traffic";
            expanderTrafficChartArea.BackImageWrapMode = ChartImageWrapMode.Scaled;
            expanderTrafficChartArea.CursorX.LineColor = Color.DodgerBlue;
            expanderTrafficChartArea.CursorX.LineWidth = 2;
            expanderTrafficChartArea.Name = "ExpanderTraffic";
            expanderNoiseChartArea.AxisX.IsMarginVisible = false;
            expanderNoiseChartArea.AxisX.MajorGrid.LineColor = Color.LightGray;
            expanderNoiseChartArea.AxisX.MajorGrid.LineDashStyle = ChartDashStyle.Dash;
            expanderNoiseChartArea.AxisX.MajorTickMark.LineColor = Color.LightGray;
            expanderNoiseChartArea.AxisX.MajorTickMark.LineDashStyle = ChartDashStyle.Dash;
            expanderNoiseChartArea.AxisY.MajorGrid.LineColor = Color.LightGray;
            expanderNoiseChartArea.AxisY.MajorGrid.LineDashStyle = ChartDashStyle.Dash;
            expanderNoiseChartArea.AxisY.MajorTickMark.LineColor = Color.LightGray;
            expanderNoiseChartArea.AxisY.MajorTickMark.LineDashStyle = ChartDashStyle.Dash;
            expanderNoiseChartArea.AxisY.Maximum = -80;
            expanderNoiseChartArea.AxisY.Minimum = -130;
            expanderNoiseChartArea.AxisY.Title = "Noise - dB";
            expanderNoiseChartArea.CursorX.LineWidth = 2;
            expanderNoiseChartArea.Name = "ExpanderNoise";
            this.HistoryChart.ChartAreas.Add(deviceSNRChartArea);
            this.HistoryChart.ChartAreas.Add(expanderTrafficChartArea);
            this.HistoryChart.ChartAreas.Add(expanderNoiseChartArea);
            resources.ApplyResources(this.HistoryChart, "HistoryChart");
            legend.Alignment = StringAlignment.Center;
            legend.Docking = Docking.Top;
            legend.IsDockedInsideChartArea = false;
            legend.Name = "Legend";
            this.HistoryChart.Legends.Add(legend);
            this.HistoryChart.Name = "HistoryChart";
            mainModemSNRSeries.BorderWidth = 3;
            mainModemSNRSeries.ChartArea = "DeviceSNR";
            mainModemSNRSeries.ChartType = SeriesChartType.Line;
            mainModemSNRSeries.Color = Color.Green;
            mainModemSNRSeries.Legend = "Legend";
            mainModemSNRSeries.MarkerSize = 3;
            mainModemSNRSeries.MarkerStyle = MarkerStyle.Circle;
            mainModemSNRSeries.Name = "MainModemSNR";
            backupModemSNRSeries.BorderWidth = 3;
            backupModemSNRSeries.ChartArea = "DeviceSNR";
            backupModemSNRSeries.ChartType = SeriesChartType.Line;
            backupModemSNRSeries.Color = Color.FromArgb(255, 128, 0);
            backupModemSNRSeries.Legend = "Legend";
            backupModemSNRSeries.MarkerSize = 3;
            backupModemSNRSeries.MarkerStyle = MarkerStyle.Circle;
            backupModemSNRSeries.Name = "BackupModemSNR";
            trafficSeries.BorderWidth = 3;
            trafficSeries.ChartArea = "ExpanderTraffic";
            trafficSeries.ChartType = SeriesChartType.Line;
            trafficSeries.Color = Color.Red;
            trafficSeries.Legend = "Legend";
            trafficSeries.MarkerSize = 3;
            trafficSeries.MarkerStyle = MarkerStyle.Circle;
            trafficSeries.Name = "Traffic";
            noiseSeries.BorderWidth = 3;
            noiseSeries.ChartArea = "ExpanderNoise";
            noiseSeries.ChartType = SeriesChartType.Line;
            noiseSeries.Color = Color.RoyalBlue;
            noiseSeries.Legend = "Legend";
            noiseSeries.MarkerSize = 3;
            noiseSeries.MarkerStyle = MarkerStyle.Circle;
            noiseSeries.Name = "Noise";
            this.HistoryChart.Series.Add(mainModemSNRSeries);
            this.HistoryChart.Series.Add(backupModemSNRSeries);
            this.HistoryChart.Series.Add(trafficSeries);
            this.HistoryChart.Series.Add(noiseSeries);
            // 
            // toolStrip
            // 
            resources.ApplyResources(this.toolStrip, "toolStrip");
            this.toolStrip.GripStyle = ToolStripGripStyle.Hidden;
            this.toolStrip.Items.AddRange(new ToolStripItem[] { this.axisToolStripComboBox });
            this.toolStrip.Name = "toolStrip";
            // 
            // axisToolStripComboBox
            // 
            this.axisToolStripComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.axisToolStripComboBox.Items.AddRange(new object[] {
                resources.GetString("axisToolStripComboBox.Items"),
                resources.GetString("axisToolStripComboBox.Items1")
            });
            this.axisToolStripComboBox.Name = "axisToolStripComboBox";
            resources.ApplyResources(this.axisToolStripComboBox, "axisToolStripComboBox");
            this.axisToolStripComboBox.SelectedIndexChanged += new EventHandler(this.axisToolStripComboBox_SelectedIndexChanged);
            // 
            // UpdateTimer
            // 
            this.UpdateTimer.Interval = 1000;
            this.UpdateTimer.Tick += new EventHandler(this.UpdateTimer_Tick);
            // 
            // LinksQualityHistoryForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.ToolStripContainer);
            this.MinimizeBox = false;
            this.Name = "LinksQualityHistoryForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.FormClosing += new FormClosingEventHandler(this.LinksQualityHistoryForm_FormClosing);
            this.Load += new EventHandler(this.LinksQualityHistoryForm_Load);
            this.ToolStripContainer.ContentPanel.ResumeLayout(false);
            this.ToolStripContainer.TopToolStripPanel.ResumeLayout(false);
            this.ToolStripContainer.TopToolStripPanel.PerformLayout();
            this.ToolStripContainer.ResumeLayout(false);
            this.ToolStripContainer.PerformLayout();
            ((ISupportInitialize) this.HistoryChart).EndInit();
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
