// What a Silverlight build generates from MainPage.xaml: a field for each x:Name, and InitializeComponent.
using System;
using System.Windows;
using System.Windows.Controls;

namespace CaldaRa
{
    public partial class MainPage : UserControl
    {
        internal Grid LayoutRoot;
        internal Border xContentBorder;

        public void InitializeComponent()
        {
            Application.LoadComponent(this, new Uri("/CaldaRa;component/MainPage.xaml", UriKind.Relative));
            this.LayoutRoot = ((Grid)(this.FindName("LayoutRoot")));
            this.xContentBorder = ((Border)(this.FindName("xContentBorder")));
        }
    }
}
