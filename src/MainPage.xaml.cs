/*
 * Serves as a shell whose three button handlers each put a newly built example control into
 * xContentBorder, so only one example shows at a time and switching drops the previous instance.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

using System.Windows.Threading;
using System.Linq.Expressions;

using Telerik.Windows.Controls;
using Telerik.Windows.Controls.Charting;
using Telerik.Windows.Controls.GridView;
using Telerik.Windows.Data;
namespace CaldaRa
{
    public partial class MainPage : UserControl
    {
        public MainPage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// A new instance is made on every click, so returning to an example generates its data
        /// again instead of restoring it.
        /// </summary>
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            xContentBorder.Child = new RadExpressionExample();
        }

        private void Button_Click_1(object sender, RoutedEventArgs e)
        {
            xContentBorder.Child = new RadChartExample();
        }

        private void Button_Click_2(object sender, RoutedEventArgs e)
        {
            xContentBorder.Child = new RadRichTextBoxExample();
        }
    }
}
