// Stand-in for the WPF charting toolkit (System.Windows.Controls.DataVisualization.Charting), with only
// the members 044 DataVisualizer calls: a chart holding axes and line series, laid out as plain WPF
// elements. It draws no plot; WPF does not run on this machine.
using System.Collections;
using System.Collections.ObjectModel;
using System.Windows.Controls.DataVisualization.Charting.Primitives;

namespace System.Windows.Controls.DataVisualization.Charting
{
    public enum AxisOrientation
    {
        None,
        X,
        Y,
    }

    public enum AxisLocation
    {
        Auto,
        Left,
        Top,
        Right,
        Bottom,
    }

    public interface IAxis
    {
        AxisOrientation Orientation { get; set; }
    }

    public interface ISeries
    {
    }

    public class Chart : Control
    {
        public static readonly DependencyProperty ChartAreaStyleProperty =
            DependencyProperty.Register("ChartAreaStyle", typeof(Style), typeof(Chart));

        public static readonly DependencyProperty PlotAreaStyleProperty =
            DependencyProperty.Register("PlotAreaStyle", typeof(Style), typeof(Chart));

        public Chart()
        {
            Series = new Collection<ISeries>();
            Axes = new Collection<IAxis>();
        }

        public Style ChartAreaStyle
        {
            get { return (Style)GetValue(ChartAreaStyleProperty); }
            set { SetValue(ChartAreaStyleProperty, value); }
        }

        public Style PlotAreaStyle
        {
            get { return (Style)GetValue(PlotAreaStyleProperty); }
            set { SetValue(PlotAreaStyleProperty, value); }
        }

        public Collection<ISeries> Series { get; private set; }

        public Collection<IAxis> Axes { get; private set; }
    }

    public class LinearAxis : Control, IAxis
    {
        public AxisOrientation Orientation { get; set; }
        public AxisLocation Location { get; set; }
        public bool ShowGridLines { get; set; }
        public double? Interval { get; set; }
        public double? Minimum { get; set; }
        public double? Maximum { get; set; }
        public Style AxisLabelStyle { get; set; }
    }

    public class LineSeries : Control, ISeries
    {
        public string DependentValuePath { get; set; }
        public string IndependentValuePath { get; set; }
        public IEnumerable ItemsSource { get; set; }
        public object Title { get; set; }
        public Style DataPointStyle { get; set; }
    }

    public class LineDataPoint : Control
    {
    }

    /// <summary>One label of an axis; FormattedContent is the axis value as text.</summary>
    public class AxisLabel : Control
    {
        public static readonly DependencyProperty FormattedContentProperty =
            DependencyProperty.Register("FormattedContent", typeof(string), typeof(AxisLabel));

        public string FormattedContent
        {
            get { return (string)GetValue(FormattedContentProperty); }
            set { SetValue(FormattedContentProperty, value); }
        }
    }
}

namespace System.Windows.Controls.DataVisualization.Charting.Primitives
{
    /// <summary>Lays its children over one another, as the chart's plot area.</summary>
    public class EdgePanel : Grid
    {
    }
}
