/*
 * Checks that switching the RF analysis model between RSSI and dBm swaps which half of the plot
 * series is visible and rebuilds the Y axis range. The model is built bare, so the test adds the
 * two axes itself before toggling units.
 */
using System.Linq;
using GalraDor.Sagittarius.RFAnalyze;
using OxyPlot.Axes;
using Xunit;

namespace Embedded.Tests
{
    public class RFAnalyzeTests
    {
        /// <summary>
        /// Indexes of the visible series across all maxCanali * 2 series, with the RSSI half first
        /// and the dBm half after it.
        /// </summary>
        private static int[] Visible(MainViewModel model)
        {
            return Enumerable.Range(0, model.maxCanali * 2).Where(i => model.DataPlot.Series[i].IsVisible).ToArray();
        }

        [Fact]
        public void UnitSwitchMovesTheVisibleSeriesAndRebuildsTheYAxis()
        {
            MainViewModel model = new MainViewModel();
            // the time and Y axes, as MainWindow adds them
            model.DataPlot.Axes.Add(new LinearAxis { Position = AxisPosition.Bottom });
            model.DataPlot.Axes.Add(new LinearAxis { Position = AxisPosition.Left });
            // Hiding series 9 also keeps its RSSI counterpart 2 out of the RSSI set, so a hidden
            // channel stays hidden across the switch.
            model.DataPlot.Series[9].IsVisible = false;

            model.Unit_RSSI = true;
            Assert.Equal(new[] { 0, 1, 3, 4, 5, 6 }, Visible(model));
            Assert.Equal(0, model.DataPlot.Axes[1].AbsoluteMinimum);
            Assert.Equal(70, model.DataPlot.Axes[1].AbsoluteMaximum);

            // the dBm radio button clears the bound Unit_RSSI
            model.Unit_RSSI = false;
            Assert.Equal(new[] { 7, 8, 10, 11, 12, 13 }, Visible(model));
            Assert.Equal(-140, model.DataPlot.Axes[1].AbsoluteMinimum);
            Assert.Equal(-30, model.DataPlot.Axes[1].AbsoluteMaximum);

            // Setting Unit_dBm while RSSI is on lands on the dBm series and replaces the Y axis
            // instead of adding a third one.
            model.Unit_RSSI = true;
            model.Unit_dBm = true;
            Assert.Equal(new[] { 7, 8, 10, 11, 12, 13 }, Visible(model));
            Assert.Equal(2, model.DataPlot.Axes.Count);
        }
    }
}
