// What a Silverlight build generates from RadRichTextBoxExample.xaml: a field for each x:Name, and InitializeComponent.
using System;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;

namespace CaldaRa
{
    public partial class RadRichTextBoxExample : UserControl
    {
        internal Grid LayoutRoot;
        internal RadRichTextBox xRadRichTextBox;

        public void InitializeComponent()
        {
            Application.LoadComponent(this, new Uri("/CaldaRa;component/RadRichTextBoxExample.xaml", UriKind.Relative));
            this.LayoutRoot = ((Grid)(this.FindName("LayoutRoot")));
            this.xRadRichTextBox = ((RadRichTextBox)(this.FindName("xRadRichTextBox")));
        }
    }
}
