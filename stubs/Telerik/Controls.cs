// Small working replacement of Telerik's RadControls for Silverlight: RadExpressionEditor, RadGridView,
// RadChart and RadRichTextBox, with the members that CaldaRa calls.
using System.Collections;
using System.Linq.Dynamic.Core;
using System.Linq.Dynamic.Core.Exceptions;
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using Telerik.Windows;
using Telerik.Windows.Controls.Charting;
using Telerik.Windows.Data;

[assembly: XmlnsDefinition("http://schemas.telerik.com/2008/xaml/presentation", "Telerik.Windows.Controls")]

namespace Telerik.Windows
{
    public class RadRoutedEventArgs : RoutedEventArgs
    {
    }
}

namespace Telerik.Windows.Controls
{
    public class RadExpressionEditor : Control
    {
        private string text = "";

        public object Item { get; set; }

        public Expression Expression { get; private set; }

        public event EventHandler<RadRoutedEventArgs> ExpressionChanged;

        /// <summary>
        /// Types text into the editor, as a user does: it is parsed over the type of Item into
        /// Expression, which is null where the text is empty or does not parse.
        /// </summary>
        public void Type(string text)
        {
            this.text = text;
            try
            {
                Expression = text == "" ? null : DynamicExpressionParser.ParseLambda(Item.GetType(), null, text);
            }
            catch (ParseException)
            {
                Expression = null;
            }
            ExpressionChanged?.Invoke(this, new RadRoutedEventArgs());
        }

        public override string ToString() => $"{base.ToString()}: {text}";
    }

    public class RadGridView : Control
    {
        public IEnumerable ItemsSource { get; set; }

        /// <summary>
        /// This is a plain list, so adding or removing a descriptor does not refilter anything by
        /// itself; Rows applies the descriptors again on each read. Telerik's FilterDescriptors
        /// collection refilters the grid as it changes.
        /// </summary>
        public List<IFilterDescriptor> FilterDescriptors { get; } = new List<IFilterDescriptor>();

        /// <summary>The items of ItemsSource that every filter descriptor passes.</summary>
        public List<object> Rows
        {
            get
            {
                var filters = FilterDescriptors.Select(d => d.CreateFilter()).ToList();
                return ItemsSource.Cast<object>().Where(item => filters.All(passes => passes(item))).ToList();
            }
        }

        public override string ToString()
        {
            var rows = Rows;
            return string.Join("\n", rows.Take(10).Select(row => string.Join(" ",
                row.GetType().GetProperties().Select(p => $"{p.Name}={p.GetValue(row)}"))).Prepend($"{base.ToString()}: {rows.Count} rows"));
        }
    }

    public class RadChart : Control
    {
        public SeriesDefinition DefaultSeriesDefinition { get; set; }

        public List<SeriesMapping> SeriesMappings { get; } = new List<SeriesMapping>();

        public IEnumerable ItemsSource { get; set; }

        /// <summary>
        /// The runs of points that the chart draws unbroken: for each mapping, a point from each item;
        /// an empty point (null YValue) is drawn at 0 or, with Gap, breaks the series.
        /// </summary>
        public List<List<(double X, double Y)>> Segments
        {
            get
            {
                var segments = new List<List<(double X, double Y)>>();
                foreach (var mapping in SeriesMappings)
                {
                    var segment = new List<(double X, double Y)>();
                    foreach (var item in ItemsSource)
                    {
                        object Read(DataPointMember member) => item.GetType()
                            .GetProperty(mapping.ItemMappings.First(m => m.DataPointMember == member).FieldName).GetValue(item);
                        var y = Read(DataPointMember.YValue);
                        if (y != null || DefaultSeriesDefinition.EmptyPointBehavior == EmptyPointBehavior.Zero)
                            segment.Add((Convert.ToDouble(Read(DataPointMember.XValue)), Convert.ToDouble(y)));
                        else if (segment.Count > 0)
                        {
                            segments.Add(segment);
                            segment = new List<(double X, double Y)>();
                        }
                    }
                    if (segment.Count > 0)
                        segments.Add(segment);
                }
                return segments;
            }
        }

        public override string ToString()
        {
            var segments = Segments;
            return string.Join("\n", segments.Select(s => string.Join(" ", s.Select(p => $"({p.X}, {p.Y:0.##})"))).Prepend(
                $"{base.ToString()}: {DefaultSeriesDefinition.GetType().Name.Replace("SeriesDefinition", "").ToLower()}, {segments.Count} segments"));
        }
    }

    /// <summary>
    /// This stub is an empty control with no document and no editing, unlike Telerik's
    /// RadRichTextBox, which holds and edits a RadDocument.
    /// </summary>
    public class RadRichTextBox : Control
    {
    }
}

namespace Telerik.Windows.Controls.Charting
{
    public enum EmptyPointBehavior
    {
        Gap,
        Zero
    }

    public enum DataPointMember
    {
        XValue,
        YValue
    }

    public abstract class SeriesDefinition
    {
        public EmptyPointBehavior EmptyPointBehavior { get; set; }
    }

    public class LineSeriesDefinition : SeriesDefinition
    {
    }

    public class AreaSeriesDefinition : SeriesDefinition
    {
    }

    public class SeriesMapping
    {
        public List<ItemMapping> ItemMappings { get; } = new List<ItemMapping>();
    }

    public class ItemMapping
    {
        public ItemMapping(string fieldName, DataPointMember dataPointMember)
        {
            FieldName = fieldName;
            DataPointMember = dataPointMember;
        }

        public string FieldName { get; }

        public DataPointMember DataPointMember { get; }
    }
}

namespace Telerik.Windows.Data
{
    public interface IFilterDescriptor
    {
        Func<object, bool> CreateFilter();
    }

    public class FilterDescriptor<T> : IFilterDescriptor
    {
        public Expression<Func<T, bool>> FilteringExpression { get; set; }

        /// <summary>Compiles FilteringExpression into a test that an item passes when it is true for it.</summary>
        public Func<object, bool> CreateFilter()
        {
            var passes = FilteringExpression.Compile();
            return item => passes((T)item);
        }
    }
}

// Namespaces that CaldaRa imports but takes no type from.
namespace Telerik.Windows.Controls.GridView
{
    internal class GridViewColumn
    {
    }
}

namespace Telerik.Windows.Documents
{
    internal class DocumentPosition
    {
    }
}

namespace Telerik.Windows.Documents.Model
{
    internal class RadDocument
    {
    }
}
