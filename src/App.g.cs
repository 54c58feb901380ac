// What a Silverlight build generates from App.xaml: a field for each x:Name, and InitializeComponent.
using System;
using System.Windows;

namespace CaldaRa
{
    public partial class App : Application
    {
        public void InitializeComponent()
        {
            Application.LoadComponent(this, new Uri("/CaldaRa;component/App.xaml", UriKind.Relative));
        }
    }
}
