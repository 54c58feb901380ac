// Stand-in for the Silverlight runtime's XAML loader (Application.LoadComponent) and XmlnsDefinitionAttribute.
using System.Reflection;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Xml.Linq;

namespace System.Windows.Markup
{
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public sealed class XmlnsDefinitionAttribute : Attribute
    {
        public XmlnsDefinitionAttribute(string xmlNamespace, string clrNamespace)
        {
            XmlNamespace = xmlNamespace;
            ClrNamespace = clrNamespace;
        }

        public string XmlNamespace { get; }

        public string ClrNamespace { get; }
    }
}

namespace System.Windows
{
    internal static class XamlLoader
    {
        /// <summary>
        /// Builds the component from the XAML resource that the uri names: the root element is the
        /// component itself, each child element a new object of the type its XML namespace maps to.
        /// </summary>
        public static void Load(object component, Uri resourceLocator)
        {
            var assembly = component.GetType().Assembly;
            var resource = resourceLocator.OriginalString.Split("component/")[1];
            using var stream = assembly.GetManifestResourceStream(resource);
            var types = assembly.GetReferencedAssemblies().Select(Assembly.Load).SelectMany(a =>
                a.GetCustomAttributes<XmlnsDefinitionAttribute>().Select(d => (d.XmlNamespace, Prefix: d.ClrNamespace + ".", Assembly: a))).ToList();
            Build(XElement.Load(stream), component, component, types);
        }

        private static void Build(XElement element, object target, object component, List<(string XmlNamespace, string Prefix, Assembly Assembly)> types)
        {
            foreach (var attribute in element.Attributes().Where(a => !a.IsNamespaceDeclaration))
            {
                var name = attribute.Name.LocalName;
                // Attribute values are set only as the raw string or a parsed enum, and an
                // attribute that names no event and no writable property is skipped. Silverlight's
                // XAML parser instead converts other values through type converters and throws a
                // XamlParseException for an unknown attribute.
                if (name == "Name")
                {
                    ((FrameworkElement)target).Name = attribute.Value;
                    ((FrameworkElement)component).NameScope[attribute.Value] = target;
                }
                else if (target.GetType().GetEvent(name) is EventInfo e)
                    e.AddEventHandler(target, Delegate.CreateDelegate(e.EventHandlerType, component, attribute.Value));
                else if (target.GetType().GetProperty(name) is { CanWrite: true } p)
                    p.SetValue(target, p.PropertyType.IsEnum ? Enum.Parse(p.PropertyType, attribute.Value) : attribute.Value);
            }
            // Property elements such as Grid.RowDefinitions only lay out or style: the stand-in draws nothing.
            foreach (var childElement in element.Elements().Where(c => !c.Name.LocalName.Contains('.')))
            {
                var type = types.Where(t => t.XmlNamespace == childElement.Name.NamespaceName)
                    .Select(t => t.Assembly.GetType(t.Prefix + childElement.Name.LocalName)).First(t => t != null);
                var child = (UIElement)Activator.CreateInstance(type);
                Build(childElement, child, component, types);
                switch (target)
                {
                    case Panel panel: panel.Children.Add(child); break;
                    case Border border: border.Child = child; break;
                    case UserControl userControl: userControl.Content = child; break;
                }
            }
        }
    }
}
