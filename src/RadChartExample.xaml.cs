/*
 * Draws the same randomly generated series in two charts to contrast how missing values appear:
 * the line chart leaves gaps and the area chart treats them as zero. ChartDataItem supplies x and
 * nullable y values that both charts map by property name, and both charts are filled once the
 * control has loaded.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

using System.Windows.Threading;
using System.Collections.ObjectModel;
using System.Linq.Expressions;

using Telerik.Windows.Controls;
using Telerik.Windows.Controls.Charting;
using Telerik.Windows.Controls.GridView;
using Telerik.Windows.Data;
namespace CaldaRa
{
    /// <summary>
    /// The nullable yval lets an item carry a missing point, and the property names id and yval
    /// must match the strings passed to ItemMapping.
    /// </summary>
    public class ChartDataItem
    {
        private int _id;
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }

        private double? _yval;
        public double? yval
        {
            get { return _yval; }
            set { _yval = value; }
        }
    }

    public partial class RadChartExample : UserControl
    {
        public RadChartExample()
        {
            InitializeComponent();

            this.Loaded += RadChartExample_Loaded;
        }

        private void RadChartExample_Loaded(object sender, RoutedEventArgs e)
        {
            Random rand = new Random();

            // Gap breaks the line at each null yval rather than joining the points on either side.
            xNullValuesChart.DefaultSeriesDefinition =
            new LineSeriesDefinition() { EmptyPointBehavior = EmptyPointBehavior.Gap };
            xNullValuesChart.SeriesMappings.Add(new SeriesMapping()
            {
                ItemMappings =
                {
                    new ItemMapping("id", DataPointMember.XValue),
                    new ItemMapping("yval", DataPointMember.YValue)
                }
            });

            // Zero plots a null as 0, so the area drops to the axis at those x positions.
            xNoNullsChart.DefaultSeriesDefinition =
            new AreaSeriesDefinition() { EmptyPointBehavior = EmptyPointBehavior.Zero };

            xNoNullsChart.SeriesMappings.Add(new SeriesMapping()
            {
                ItemMappings =
                {
                    new ItemMapping("id", DataPointMember.XValue),
                    new ItemMapping("yval", DataPointMember.YValue)
                }
            });

            ObservableCollection<ChartDataItem> data = new ObservableCollection<ChartDataItem>();
            for (int i = 0; i < 20; i++)
            {
                ChartDataItem item;
                // Indices 0, 3, 6, 9, 12, 15 and 18 get null, which is seven of the twenty items;
                // the rest get a random value in [0, 20).
                if (i % 3 == 0)
                {
                    item = new ChartDataItem()
                    {
                        id = i,
                        yval = null
                    };
                }
                else
                {
                    item = new ChartDataItem()
                    {
                        id = i,
                        yval = rand.NextDouble() * 20
                    };
                }
                data.Add(item);
            }

            // Both charts share one collection, so any difference between them comes only from
            // their series definitions.
            xNoNullsChart.ItemsSource = data;
            xNullValuesChart.ItemsSource = data;
        }
    }
}
