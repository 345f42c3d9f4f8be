// Stand-in for MAUI's XAML loader: builds a XAML file's tree onto its view at run time.
namespace Microsoft.Maui.Controls.Xaml;

using System.Reflection;
using System.Xml.Linq;

public static class Extensions
{
    static readonly XNamespace X = "http://schemas.microsoft.com/winfx/2009/xaml";
    /// <summary>
    /// All loads share this one static table of keys, whereas MAUI looks a key up in each element's
    /// resources and then in its parents'.
    /// </summary>
    static readonly Dictionary<string, object> resources = [];

    public static void LoadFromXaml(this Element view, string xaml) => Build(view, view, XElement.Parse(xaml));

    static void Build(Element root, Element element, XElement xml)
    {
        xml.Attributes().Where(a => !a.IsNamespaceDeclaration).ToList().ForEach(a => Set(root, element, a.Name, a.Value));

        // Også børn i egenskabselementer som Grid.RowDefinitions
        foreach (var child in xml.Elements().SelectMany(c => c.Name.LocalName.Contains('.') ? c.Elements() : [c]))
        {
            var ns = child.Name.NamespaceName;
            ns = ns.StartsWith("clr-namespace:") ? ns[14..].Split(';')[0] : "Microsoft.Maui.Controls";
            // A tag whose type is not found becomes a plain Element here, whereas MAUI's XAML
            // loader throws a parse error.
            var created = (Element)Activator.CreateInstance(Type.GetType($"{ns}.{child.Name.LocalName}") ?? typeof(Element));
            element.Children.Add(created);
            Build(root, created, child);
        }
    }

    static void Set(Element root, Element element, XName name, string value)
    {
        var property = element.GetType().GetProperty(name.LocalName);
        var handler = element.GetType().GetEvent(name.LocalName);

        // Som i MAUI fejler en manglende ressource
        var resource = value.StartsWith("{StaticResource ") ? resources[value[16..^1]] : null;
        if (name == X + "Key")
        {
            resources[value] = element;
        }
        else if (name == X + "Name")
        {
            root.GetType().GetField(value, BindingFlags.NonPublic | BindingFlags.Instance)?.SetValue(root, element);
        }
        else if (value.StartsWith("{Binding "))
        {
            root.Bindings.Add(context => property.SetValue(element, context.GetType().GetProperty(value[9..^1]).GetValue(context)));
        }
        else if (handler != null)
        {
            handler.AddEventHandler(element, Delegate.CreateDelegate(handler.EventHandlerType, root, value));
        }
        else
        {
            property?.SetValue(element, resource ?? Convert.ChangeType(value, property.PropertyType));
        }
    }
}
