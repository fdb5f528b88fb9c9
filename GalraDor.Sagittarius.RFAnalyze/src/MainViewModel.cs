/*
 * Holds the OxyPlot model for a chart of seven channels and lets the UI switch the Y axis between
 * RSSI and dBm. The plot has fourteen line series: indices 0 to 6 are used in RSSI mode and 7 to
 * 13 in dBm mode. Changing the unit moves each visible channel to its twin series, replaces the
 * left axis and raises notifications for every property derived from the unit. DataSeletionPeriod
 * drives XAxisMaximum, scaled by 1000.
 */
using System;
using OxyPlot;
using OxyPlot.Series;
using OxyPlot.Axes;
using System.ComponentModel;
using GalraDor.Sagittarius.RFAnalyze.Properties;

namespace GalraDor.Sagittarius.RFAnalyze
{
    public class MainViewModel : INotifyPropertyChanged
    {
        //Global Variable
        public int maxCanali = 7;

        /// <summary>
        /// Colours repeat after seven so channel i keeps the same colour in series i and in its
        /// twin i + 7; the array needs at least maxCanali * 2 entries.
        /// </summary>
        private OxyColor[] palette = {
					OxyColors.Red,
                    OxyColors.Maroon,
                    OxyColors.Blue,
                    OxyColors.Green,
                    OxyColors.LightBlue,
                    OxyColors.Orange,
                    OxyColors.DarkGray,
                    OxyColors.Red,
                    OxyColors.Maroon,
                    OxyColors.Blue,
                    OxyColors.Green,
                    OxyColors.LightBlue,
                    OxyColors.Orange,
                    OxyColors.DarkGray
				};

        public event PropertyChangedEventHandler PropertyChanged;
        public PlotModel DataPlot { get; set; }

        private void NotifyPropertyChanged(String propertyName)
        {
            if (this.PropertyChanged != null)
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        //Local fields
        private bool _unit_RSSI;
        private int _dataSelectionPeriod;

        public bool Unit_RSSI
        {
            get { return _unit_RSSI; }
            set
            {
                _unit_RSSI = value;
                // Each computed property that reads _unit_RSSI is notified, because bindings have
                // no other way to see that it changed.
                NotifyPropertyChanged("Unit_RSSI");
                NotifyPropertyChanged("Unit_dBm");
                NotifyPropertyChanged("YAxisName");
                NotifyPropertyChanged("YAxisMinimum");
                NotifyPropertyChanged("YAxisMaximum");
                // Setting RSSI calls switchVis(false), which moves visible series from the dBm
                // half to the RSSI half.
                switchVis(!value);
                updateYAxis();
            }
        }

        public void updateYAxis()
        {
            // Acts only once axes exist, and then expects at least two, since index 1 is replaced;
            // its limits are also absolute limits, so zooming and panning stay inside 0..70 for
            // RSSI or -140..-30 for dBm.
            if (DataPlot.Axes.Count > 0)
            {
                DataPlot.Axes.RemoveAt(1);
                DataPlot.Axes.Insert(1, new LinearAxis()
                {
                    Position = AxisPosition.Left,
                    Title = YAxisName + "\r\n",
                    Minimum = YAxisMinimum,
                    Maximum = YAxisMaximum,
                    AbsoluteMinimum = YAxisMinimum,
                    AbsoluteMaximum = YAxisMaximum,
                    MajorGridlineStyle = LineStyle.Dash,
                    MajorGridlineColor = OxyColors.LightGray,
                    IntervalLength = 20
                });
            }
            // false redraws without asking the series to update their data.
            DataPlot.InvalidatePlot(false);
        }

        public bool Unit_dBm
        {
            get { return !_unit_RSSI; }
            set
            {
                _unit_RSSI = !value;
                NotifyPropertyChanged("Unit_RSSI");
                NotifyPropertyChanged("Unit_dBm");
                NotifyPropertyChanged("YAxisName");
                NotifyPropertyChanged("YAxisMinimum");
                NotifyPropertyChanged("YAxisMaximum");
                updateYAxis();
                switchVis(value);
            }
        }

        public String YAxisName
        {
            get
            {
                if (_unit_RSSI)
                    return Properties.Resources.ResourceManager.GetString("RSSI");
                else
                    return Properties.Resources.ResourceManager.GetString("dBm");
            }
        }

        public int YAxisMinimum
        {
            get
            {
                if (_unit_RSSI)
                    return 0;
                else
                    return -140;
            }
        }

        public int YAxisMaximum
        {
            get
            {
                if (_unit_RSSI)
                    return 70;
                else
                    return -30;
            }
        }

        public int DataSeletionPeriod
        {
            get { return _dataSelectionPeriod; }
            set
            {
                _dataSelectionPeriod = value;
                NotifyPropertyChanged("DataSeletionPeriod");
                NotifyPropertyChanged("XAxisMaximum");
            }
        }

        /// <summary>
        /// Period in seconds times 1000, e.g. the default 2 gives 2000, matching the millisecond
        /// timestamps of the readings.
        /// </summary>
        public int XAxisMaximum
        {
            get { return _dataSelectionPeriod * 1000; }
        }

        public object DataSelectionPeriodSlider { get; private set;}

        public MainViewModel()
        {
            //definitions
            DataPlot = new PlotModel();
            // All fourteen series are created before the unit is set, because switchVis indexes
            // them by i and i + maxCanali.
            for (int i = 0; i < maxCanali * 2; i++)
            {
                DataPlot.Series.Add(new LineSeries { Color = palette[i] });
            }
            // Goes through the setter: no axes exist yet, so only a redraw happens, and
            // switchVis(true) moves series 0 to 6, visible by default, onto 7 to 13, so the chart
            // starts in dBm.
            Unit_RSSI = false;
            DataSeletionPeriod = 2;
        }

        /// <summary>
        /// Only visible series are moved, so a channel hidden by the user stays hidden in the other
        /// unit; true moves from the RSSI half to the dBm half, false the reverse.
        /// </summary>
        public void switchVis(bool fromRssi)
        {
            if (fromRssi)
            {
                
                for (int i = 0; i < maxCanali; i++)
                {
                    if (DataPlot.Series[i].IsVisible)
                    {
                        DataPlot.Series[i].IsVisible = false;
                        DataPlot.Series[i + maxCanali].IsVisible = true;
                    }
                }
            }
            else
            {
                for (int i = maxCanali; i < maxCanali * 2; i++)
                {
                    if (DataPlot.Series[i].IsVisible)
                    {
                        DataPlot.Series[i].IsVisible = false;
                        DataPlot.Series[i - maxCanali].IsVisible = true;
                    }
                }
            }
        }
    }
}
