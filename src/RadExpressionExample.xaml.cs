/*
 * Lets the user build a boolean expression over GridDataItem in the RadExpression editor and
 * applies it as a filter to a grid of 400 generated rows. The load handler fills the grid and
 * gives the editor a sample item. Each ExpressionChanged event then updates one reused
 * FilterDescriptor, adding it to the grid when an expression first arrives and removing it when
 * the expression is cleared.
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
    /// Row type for the grid, with string, date, boolean and numeric properties available to filter
    /// on.
    /// </summary>
    public class GridDataItem
    {

        private int _Id;
        public int Id
        {
            get { return _Id; }
            set { _Id = value; }
        }

        private string _StringValue;
        public string StringValue
        {
            get { return _StringValue; }
            set { _StringValue = value; }
        }

        private DateTime _DateValue;
        public DateTime DateValue
        {
            get { return _DateValue; }
            set { _DateValue = value; }
        }

        private bool _BoolValue;
        public bool BoolValue
        {
            get { return _BoolValue; }
            set { _BoolValue = value; }
        }

        private double _DoubleValue;
        public double DoubleValue
        {
            get { return _DoubleValue; }
            set { _DoubleValue = value; }
        }

        private float _FloatValue;
        public float FloatValue
        {
            get { return _FloatValue; }
            set { _FloatValue = value; }
        }
    }


    public partial class RadExpressionExample : UserControl
    {
        /// <summary>
        /// Source text for StringValue, where each row takes a 15-character slice from a random
        /// offset.
        /// </summary>
        public string RambleString = "This is a long rambling string that contains 235 numbers and about 3110.332 letters which we can use to write dates like 4-4-2011 or 3-2-1998, which means we have some variety in what the string value will be.  Sounds cool, right?";

        /// <summary>
        /// One descriptor is kept so that later expressions replace its FilteringExpression instead
        /// of stacking more filters.
        /// </summary>
        private FilterDescriptor<GridDataItem> filterDescriptor = new FilterDescriptor<GridDataItem>();
        public RadExpressionExample()
        {
            InitializeComponent();

            this.Loaded += RadExpressionExample_Loaded;
        }

        void RadExpressionExample_Loaded(object sender, RoutedEventArgs e)
        {
            ObservableCollection<GridDataItem> data = new ObservableCollection<GridDataItem>();
            Random rand = new Random();

            for (int i = 0; i < 400; i++)
            {
                // The start offset is below Length - 20, so the 15-character slice always fits.
                // DateValue advances one day per row from today, and BoolValue is true for rows 0,
                // 3, 6 and so on.
                GridDataItem item = new GridDataItem()
                {
                    Id = i,
                    StringValue = RambleString.Substring(rand.Next(0, RambleString.Length - 20), 15),
                    DateValue = DateTime.Today.AddDays(i),
                    BoolValue = i % 3 == 0 ? true : false,
                    DoubleValue = rand.NextDouble() * 10000,
                    FloatValue = (float)(rand.NextDouble() * 300)
                };
                data.Add(item);
            }

            xRadGridView.ItemsSource = data;
            // Indexing the first row relies on data being non-empty, which the 400-pass loop
            // ensures.
            xRadExpression.Item = data[0];
        }

        private void xRadExpression_ExpressionChanged(object sender, Telerik.Windows.RadRoutedEventArgs e)
        {
            // Only a predicate over GridDataItem is applied. A non-null expression of any other
            // type matches neither branch and leaves the current filter unchanged.
            if (xRadExpression.Expression != null && xRadExpression.Expression is Expression<Func<GridDataItem, bool>>)
            {
                filterDescriptor.FilteringExpression = (Expression<Func<GridDataItem, bool>>)xRadExpression.Expression;
                // The Contains check stops the same descriptor from being added twice across
                // repeated changes.
                if (!xRadGridView.FilterDescriptors.Contains(filterDescriptor))
                {
                    xRadGridView.FilterDescriptors.Add(filterDescriptor);
                }
            }
            else if (xRadExpression.Expression == null)
            {
                if (xRadGridView.FilterDescriptors.Contains(filterDescriptor))
                {
                    xRadGridView.FilterDescriptors.Remove(filterDescriptor);
                }
            }
        }


    }
}
