// Compile-only stand-in for the OxyPlot.Wpf package (not served here): the members that
// RFAnalyze uses, so that it builds off Windows. On Windows the real package is referenced.
// PlotView shows nothing; PngExporter gives a blank bitmap of the asked size.
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Windows.Media;
using System.Windows.Media.Imaging;

[assembly: XmlnsDefinition("http://oxyplot.org/wpf", "OxyPlot.Wpf")]

namespace OxyPlot.Wpf
{
    public class PlotView : Control
    {
        public static readonly DependencyProperty ModelProperty =
            DependencyProperty.Register("Model", typeof(PlotModel), typeof(PlotView));

        public PlotModel Model
        {
            get { return (PlotModel)GetValue(ModelProperty); }
            set { SetValue(ModelProperty, value); }
        }
    }

    public class PngExporter
    {
        public int Width { get; set; }

        public int Height { get; set; }

        public BitmapSource ExportToBitmap(IPlotModel model)
        {
            return new RenderTargetBitmap(Width, Height, 96, 96, PixelFormats.Pbgra32);
        }
    }
}
