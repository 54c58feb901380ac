// What a Silverlight build generates from RadExpressionExample.xaml: a field for each x:Name, and InitializeComponent.
using System;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;

namespace CaldaRa
{
    public partial class RadExpressionExample : UserControl
    {
        internal Grid LayoutRoot;
        internal RadExpressionEditor xRadExpression;
        internal RadGridView xRadGridView;

        public void InitializeComponent()
        {
            Application.LoadComponent(this, new Uri("/CaldaRa;component/RadExpressionExample.xaml", UriKind.Relative));
            this.LayoutRoot = ((Grid)(this.FindName("LayoutRoot")));
            this.xRadExpression = ((RadExpressionEditor)(this.FindName("xRadExpression")));
            this.xRadGridView = ((RadGridView)(this.FindName("xRadGridView")));
        }
    }
}
