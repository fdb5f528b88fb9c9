// Stand-in for System.Windows.Forms.DataVisualization.Charting, compiled into 004 off Windows only,
// where Mono's assembly throws NotImplementedException. Not the framework's chart: it holds only
// the members LinksQualityHistoryForm uses, keeps the areas, series and points it is given and
// draws nothing but a blank area. On Windows the framework's chart is referenced instead.
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;

namespace System.Windows.Forms.DataVisualization.Charting
{
	public enum ChartDashStyle { NotSet, Dash, DashDot, DashDotDot, Dot, Solid }

	public enum ChartImageWrapMode { Tile, Unscaled, Scaled }

	public enum DateTimeIntervalType { Auto, Number }

	public enum Docking { Top, Right, Bottom, Left }

	public enum SeriesChartType { Point, Line }

	public enum MarkerStyle { None, Square, Circle }

	public abstract class ChartNamedElement
	{
		public string Name { get; set; }
	}

	/// <summary>Elements found by their name, as ChartAreas["DeviceSNR"] or Series["Noise"].</summary>
	public class ChartNamedElementCollection<T> : Collection<T> where T : ChartNamedElement
	{
		public T this[string name]
		{
			// An unknown name throws InvalidOperationException from First here, while the
			// framework's collection throws ArgumentException.
			get { return this.First(element => element.Name == name); }
		}
	}

	public class Chart : Control, ISupportInitialize
	{
		public Chart()
		{
			ChartAreas = new ChartNamedElementCollection<ChartArea>();
			Legends = new ChartNamedElementCollection<Legend>();
			Series = new ChartNamedElementCollection<Series>();
			Images = new ChartNamedElementCollection<NamedImage>();
		}

		public ChartNamedElementCollection<ChartArea> ChartAreas { get; private set; }

		public ChartNamedElementCollection<Legend> Legends { get; private set; }

		public ChartNamedElementCollection<Series> Series { get; private set; }

		public ChartNamedElementCollection<NamedImage> Images { get; private set; }

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}
	}

	public class ChartArea : ChartNamedElement
	{
		public ChartArea()
		{
			AxisX = new Axis();
			AxisY = new Axis();
			AxisX2 = new Axis();
			CursorX = new Cursor();
			CursorY = new Cursor();
		}

		public Axis AxisX { get; private set; }

		public Axis AxisY { get; private set; }

		public Axis AxisX2 { get; private set; }

		public Cursor CursorX { get; private set; }

		public Cursor CursorY { get; private set; }

		/// <summary>The name of an image in Chart.Images.</summary>
		public string BackImage { get; set; }

		public ChartImageWrapMode BackImageWrapMode { get; set; }

		public bool IsSameFontSizeForAllAxes { get; set; }
	}

	public class Axis
	{
		public Axis()
		{
			MajorGrid = new Grid();
			MajorTickMark = new TickMark();
		}

		/// <summary>
		/// Defaults to 0 here, while the framework's axis starts at NaN, which means the range is
		/// set automatically.
		/// </summary>
		public double Minimum { get; set; }

		public double Maximum { get; set; }

		public string Title { get; set; }

		public StringAlignment TitleAlignment { get; set; }

		public double Crossing { get; set; }

		public bool IsMarginVisible { get; set; }

		public double Interval { get; set; }

		public DateTimeIntervalType IntervalType { get; set; }

		public Grid MajorGrid { get; private set; }

		public TickMark MajorTickMark { get; private set; }
	}

	public class Grid
	{
		public Color LineColor { get; set; }

		public ChartDashStyle LineDashStyle { get; set; }

		public double Interval { get; set; }
	}

	public class TickMark : Grid
	{
	}

	public class Cursor
	{
		public int LineWidth { get; set; }

		public Color LineColor { get; set; }
	}

	public class Legend : ChartNamedElement
	{
		public StringAlignment Alignment { get; set; }

		public Docking Docking { get; set; }

		public bool IsDockedInsideChartArea { get; set; }
	}

	public class NamedImage : ChartNamedElement
	{
		public NamedImage(string name, Image image)
		{
			Name = name;
			Image = image;
		}

		public Image Image { get; set; }
	}

	public class Series : ChartNamedElement
	{
		public Series()
		{
			Points = new DataPointCollection();
		}

		public int BorderWidth { get; set; }

		public string ChartArea { get; set; }

		public SeriesChartType ChartType { get; set; }

		public Color Color { get; set; }

		public string Legend { get; set; }

		public string LegendText { get; set; }

		public int MarkerSize { get; set; }

		public MarkerStyle MarkerStyle { get; set; }

		public DataPointCollection Points { get; private set; }
	}

	public class DataPointCollection : Collection<DataPoint>
	{
		public void AddXY(object xValue, params object[] yValue)
		{
			// Only the first Y value is kept and nothing is returned, while the framework's AddXY
			// stores every Y value and returns the new point's index; a DateTime X value throws
			// here instead of being converted to a date number.
			Add(new DataPoint(Convert.ToDouble(xValue), Convert.ToDouble(yValue[0])));
		}
	}

	public class DataPoint
	{
		public DataPoint(double xValue, double yValue)
		{
			XValue = xValue;
			YValues = new[] { yValue };
		}

		public double XValue { get; set; }

		public double[] YValues { get; set; }

		/// <summary>An empty point breaks the line of its series.</summary>
		public bool IsEmpty { get; set; }
	}
}
