/*
 * The code-behind only runs InitializeComponent, so everything this control shows and does is
 * declared in its XAML.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

using System.Windows.Threading;

using Telerik.Windows.Controls;
using Telerik.Windows.Documents;
using Telerik.Windows.Documents.Model;

namespace CaldaRa
{
    public partial class RadRichTextBoxExample : UserControl
    {
        public RadRichTextBoxExample()
        {
            InitializeComponent();
        }
    }
}
