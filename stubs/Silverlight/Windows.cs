// Stand-in for the Silverlight runtime (System.Windows): the members that CaldaRa calls, and what the
// browser plug-in does to an app (raise Startup and Exit, run one input), for the host and the tests.
using System.Windows.Threading;

namespace System.Windows
{
    public class UIElement
    {
    }

    public class FrameworkElement : UIElement
    {
        internal readonly Dictionary<string, object> NameScope = new Dictionary<string, object>();

        public string Name { get; set; }

        public event RoutedEventHandler Loaded;

        internal void RaiseLoaded() => Loaded?.Invoke(this, new RoutedEventArgs());

        public object FindName(string name) => NameScope.GetValueOrDefault(name);

        /// <summary>What the element shows on the page; the host prints it.</summary>
        public override string ToString() => (GetType().Name + " " + Name).TrimEnd();
    }

    public class RoutedEventArgs : EventArgs
    {
    }

    public delegate void RoutedEventHandler(object sender, RoutedEventArgs e);

    public class StartupEventArgs : EventArgs
    {
    }

    public class ApplicationUnhandledExceptionEventArgs : EventArgs
    {
        public ApplicationUnhandledExceptionEventArgs(Exception exceptionObject) => ExceptionObject = exceptionObject;

        public Exception ExceptionObject { get; }

        public bool Handled { get; set; }
    }

    public class Deployment
    {
        public static Deployment Current { get; } = new Deployment();

        public Dispatcher Dispatcher { get; } = new Dispatcher();
    }

    public class Application
    {
        public event EventHandler<StartupEventArgs> Startup;
        public event EventHandler Exit;
        public event EventHandler<ApplicationUnhandledExceptionEventArgs> UnhandledException;

        public UIElement RootVisual { get; set; }

        public static void LoadComponent(object component, Uri resourceLocator) => XamlLoader.Load(component, resourceLocator);

        public void RaiseStartup() => Startup?.Invoke(this, new StartupEventArgs());

        public void RaiseExit() => Exit?.Invoke(this, EventArgs.Empty);

        /// <summary>
        /// Runs one input as the plug-in does: an exception it throws goes to UnhandledException and
        /// is thrown on unless a handler sets Handled; then the dispatcher's queue runs.
        /// </summary>
        public void RunInput(Action input)
        {
            try
            {
                input();
            }
            catch (Exception ex)
            {
                var args = new ApplicationUnhandledExceptionEventArgs(ex);
                UnhandledException?.Invoke(this, args);
                if (!args.Handled)
                    throw;
            }
            Deployment.Current.Dispatcher.RunQueue();
        }
    }
}

namespace System.Windows.Threading
{
    public class Dispatcher
    {
        private readonly Queue<Action> queue = new Queue<Action>();

        public void BeginInvoke(Action action) => queue.Enqueue(action);

        internal void RunQueue()
        {
            while (queue.TryDequeue(out var action))
                action();
        }
    }
}

namespace System.Windows.Browser
{
    public static class HtmlPage
    {
        public static HtmlWindow Window { get; } = new HtmlWindow();
    }

    public class HtmlWindow
    {
        /// <summary>The page's script engine: prints the code, as the browser's error console shows it.</summary>
        public object Eval(string code)
        {
            Console.WriteLine(code);
            return null;
        }
    }
}

// Namespaces that CaldaRa imports but takes no type from.
namespace System.Windows.Ink
{
    internal class Stroke
    {
    }
}

namespace System.Windows.Media.Animation
{
    internal class Storyboard
    {
    }
}
