// Stand-in for Syncfusion.SfChart.XForms (not served by NuGet): a chart view holding its title,
// axes, legend and column series; the device screen prints its title and points.
using System.Collections;
using System.Collections.ObjectModel;
using Syncfusion.Licensing;
using Xamarin.Forms;

namespace Syncfusion.SfChart.XForms
{
    public class SfChart : View
    {
        /// <summary>
        /// These are plain properties, where Syncfusion's SfChart backs them with bindable
        /// properties, so here they can only be set directly, not bound.
        /// </summary>
        public ChartTitle Title { get; set; }
        public ChartAxis PrimaryAxis { get; set; }
        public ChartAxis SecondaryAxis { get; set; }
        public ChartLegend Legend { get; set; }
        public ObservableCollection<ChartSeries> Series { get; } = new ObservableCollection<ChartSeries>();

        // Shown beside the chart while no valid licence is registered.
        public string LicenseNotice => SyncfusionLicenseProvider.ValidateLicense()
            ? null
            : "Syncfusion: no valid license registered, unlicensed chart.";
    }

    public class ChartTitle
    {
        public string Text { get; set; }
        public Color TextColor { get; set; }
    }

    public class ChartAxisTitle : ChartTitle
    {
    }

    public class ChartLegend
    {
        public bool IsVisible { get; set; }
    }

    public abstract class ChartAxis
    {
        public ChartAxisTitle Title { get; set; }
    }

    public class CategoryAxis : ChartAxis
    {
    }

    public class NumericalAxis : ChartAxis
    {
        public double? Minimum { get; set; }
        public double? Maximum { get; set; }
    }

    public abstract class ChartSeries
    {
        public IEnumerable ItemsSource { get; set; }
        public string Label { get; set; }
        public Color Color { get; set; }
        public bool EnableTooltip { get; set; }
    }

    public class ColumnSeries : ChartSeries
    {
    }

    public class ChartDataPoint
    {
        public ChartDataPoint(object xValue, double yValue)
        {
            XValue = xValue;
            YValue = yValue;
        }

        public object XValue { get; }
        public double YValue { get; }
    }
}
