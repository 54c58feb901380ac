// What a Silverlight build generates from RadChartExample.xaml: a field for each x:Name, and InitializeComponent.
using System;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;

namespace CaldaRa
{
    public partial class RadChartExample : UserControl
    {
        internal Grid LayoutRoot;
        internal RadChart xNullValuesChart;
        internal RadChart xNoNullsChart;

        public void InitializeComponent()
        {
            Application.LoadComponent(this, new Uri("/CaldaRa;component/RadChartExample.xaml", UriKind.Relative));
            this.LayoutRoot = ((Grid)(this.FindName("LayoutRoot")));
            this.xNullValuesChart = ((RadChart)(this.FindName("xNullValuesChart")));
            this.xNoNullsChart = ((RadChart)(this.FindName("xNoNullsChart")));
        }
    }
}
