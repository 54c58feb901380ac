// Stand-in for the Silverlight runtime's controls (System.Windows.Controls) that CaldaRa's pages use.
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://schemas.microsoft.com/winfx/2006/xaml/presentation", "System.Windows.Controls")]

namespace System.Windows.Controls
{
    public class Control : FrameworkElement
    {
    }

    public class UserControl : Control
    {
        public UIElement Content { get; set; }
    }

    public class Panel : FrameworkElement
    {
        public List<UIElement> Children { get; } = new List<UIElement>();
    }

    public class Grid : Panel
    {
    }

    public class StackPanel : Panel
    {
    }

    public class Button : Control
    {
        public object Content { get; set; }

        public event RoutedEventHandler Click;

        /// <summary>Clicks the button from outside, as a user does.</summary>
        public void PerformClick() => Click?.Invoke(this, new RoutedEventArgs());

        public override string ToString() => $"Button \"{Content}\"";
    }

    public class Border : FrameworkElement
    {
        private UIElement child;

        /// <summary>Setting the child puts it into the live tree, which raises its Loaded.</summary>
        public UIElement Child
        {
            get => child;
            set
            {
                child = value;
                (value as FrameworkElement)?.RaiseLoaded();
            }
        }
    }
}
