// Stands in for the phone's XAML parser behind Application.LoadComponent. It creates every object
// element by its type (DataTemplate content included), registers x:Name / Name for FindName, hooks
// event attributes to the component's methods, adds x:Key'd elements to the resources that hold them,
// keeps ApplicationLifetimeObjects, puts children into panels, items and content, checks each
// {StaticResource} against the file, App.xaml and the phone theme, and gives a ContentControl with a
// ContentTemplate a new instance of that template's content to show. An attribute given as plain text
// sets a property of type string or object (Tag); it sets no other property and evaluates no binding.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Xml.Linq;

namespace System.Windows
{
    internal static class XamlLoader
    {
        private const string Presentation = "http://schemas.microsoft.com/winfx/2006/xaml/presentation";
        private static readonly XNamespace X = "http://schemas.microsoft.com/winfx/2006/xaml";
        private static readonly Regex StaticResource = new Regex(@"\{StaticResource\s+([^\s}]+)\s*\}");

        public static void Load(object component, Uri resourceLocator)
        {
            // "/Assembly;component/path"
            var parts = resourceLocator.OriginalString.TrimStart('/').Split(new[] { ";component/" }, 2, StringSplitOptions.None);
            var assembly = AppDomain.CurrentDomain.GetAssemblies().First(a => a.GetName().Name == parts[0]);
            var names = new Dictionary<string, object>();
            var element = component as FrameworkElement;
            if (element != null)
            {
                element.Names = names;
            }
            Build(Read(assembly, parts[1]), component, component, names, new List<ResourceDictionary>(), false);
        }

        /// <summary>The x:Class of the XAML embedded under the path.</summary>
        public static string ClassOf(Assembly assembly, string path)
        {
            return (string)Read(assembly, path).Attribute(X + "Class");
        }

        public static object Create(Type type)
        {
            return Activator.CreateInstance(type, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DoNotWrapExceptions, null, null, null);
        }

        private static XElement Read(Assembly assembly, string path)
        {
            using (var stream = assembly.GetManifestResourceStream(path))
            {
                if (stream == null)
                {
                    throw new XamlParseException("No XAML is embedded as " + path);
                }
                return XDocument.Load(stream).Root;
            }
        }

        private static void Build(XElement element, object target, object component, Dictionary<string, object> names,
            List<ResourceDictionary> scopes, bool inTemplate)
        {
            foreach (var attribute in element.Attributes())
            {
                var found = StaticResource.Matches(attribute.Value).Select(match => Lookup(match.Groups[1].Value, scopes)).ToList();
                if (attribute.Name == X + "Name" || attribute.Name == "Name")
                {
                    Register(target, attribute.Value, names, inTemplate);
                }
                else if (attribute.Name == "ContentTemplate" && target is ContentControl)
                {
                    // The phone shows a new instance of the template's content.
                    ((ContentControl)target).Content = ((DataTemplate)found.Single()).NewContent();
                }
                else if (attribute.Name.Namespace == XNamespace.None && target.GetType().GetEvent(attribute.Name.LocalName) != null)
                {
                    var eventInfo = target.GetType().GetEvent(attribute.Name.LocalName);
                    var method = component.GetType().GetMethod(attribute.Value, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                    if (method == null)
                    {
                        throw new XamlParseException("Failed to assign to property " + eventInfo.Name + ": no method " + attribute.Value);
                    }
                    eventInfo.AddEventHandler(target, Delegate.CreateDelegate(eventInfo.EventHandlerType, component, method));
                }
                else if (attribute.Name.Namespace == XNamespace.None && !attribute.Value.StartsWith("{"))
                {
                    // Plain text sets a property of type string or object, such as Tag.
                    var property = target.GetType().GetProperty(attribute.Name.LocalName);
                    if (property != null && property.GetSetMethod() != null
                        && (property.PropertyType == typeof(string) || property.PropertyType == typeof(object)))
                    {
                        property.SetValue(target, attribute.Value);
                    }
                }
            }

            var resources = target is Application ? ((Application)target).Resources : (target as FrameworkElement)?.Resources;
            if (resources != null)
            {
                scopes = scopes.Concat(new[] { resources }).ToList();
            }
            inTemplate |= target is DataTemplate;

            foreach (var child in element.Elements())
            {
                if (!child.Name.LocalName.Contains("."))
                {
                    Add(target, New(child, component, names, scopes, inTemplate));
                    if (target is DataTemplate)
                    {
                        ((DataTemplate)target).NewContent = () => New(child, component, names, scopes, true);
                    }
                    continue;
                }
                // A property element: only Resources and ApplicationLifetimeObjects keep what they hold.
                var property = child.Name.LocalName.Substring(child.Name.LocalName.IndexOf('.') + 1);
                foreach (var item in child.Elements())
                {
                    var value = New(item, component, names, scopes, inTemplate);
                    if (property == "Resources")
                    {
                        resources.Add((string)item.Attribute(X + "Key"), value);
                    }
                    else if (property == "ApplicationLifetimeObjects")
                    {
                        ((Application)target).ApplicationLifetimeObjects.Add(value);
                    }
                }
            }
        }

        /// <summary>The resource under the key in the nearest scope, App.xaml or the phone theme.</summary>
        private static object Lookup(string key, List<ResourceDictionary> scopes)
        {
            var holder = scopes.LastOrDefault(s => s.ContainsKey(key));
            if (holder == null && !Application.Current.Resources.ContainsKey(key))
            {
                throw new XamlParseException("Cannot find a Resource with the Name/Key " + key);
            }
            return (holder ?? Application.Current.Resources)[key];
        }

        private static object New(XElement element, object component, Dictionary<string, object> names,
            List<ResourceDictionary> scopes, bool inTemplate)
        {
            var type = Resolve(element.Name);
            if (type == null)
            {
                throw new XamlParseException("The type '" + element.Name.LocalName + "' was not found in " + element.Name.NamespaceName);
            }
            var instance = Create(type);
            Build(element, instance, component, names, scopes, inTemplate);
            return instance;
        }

        private static Type Resolve(XName name)
        {
            if (name.NamespaceName == Presentation)
            {
                return typeof(Application).Assembly.GetExportedTypes()
                    .FirstOrDefault(t => t.Name == name.LocalName && t.Namespace.StartsWith("System.Windows"));
            }
            if (!name.NamespaceName.StartsWith("clr-namespace:"))
            {
                return null;
            }
            var clrName = name.NamespaceName.Substring(14).Split(';')[0] + "." + name.LocalName;
            // This stub ignores the assembly= part and takes the type from the first loaded
            // assembly that has it, so a type whose assembly is not loaded yet is not found. The
            // phone's parser instead looks the type up in the named assembly.
            return AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(clrName)).FirstOrDefault(t => t != null);
        }

        private static void Register(object target, string name, Dictionary<string, object> names, bool inTemplate)
        {
            var element = target as FrameworkElement;
            if (element != null)
            {
                element.Name = name;
            }
            if (!inTemplate)
            {
                // A second element with the same name replaces the first here. The phone's parser
                // instead throws a XamlParseException for a duplicate name in one namescope.
                names[name] = target;
            }
        }

        /// <summary>What the element's panel, items or content hold: its children in the tree.</summary>
        internal static IEnumerable<object> Children(object parent)
        {
            if (parent is Panel)
            {
                return ((Panel)parent).Children;
            }
            if (parent is ItemsControl)
            {
                return ((ItemsControl)parent).Items;
            }
            var content = parent is ContentControl ? ((ContentControl)parent).Content : (parent as UserControl)?.Content;
            return content == null ? Enumerable.Empty<object>() : new[] { content };
        }

        private static void Add(object parent, object child)
        {
            if (parent is Panel)
            {
                ((Panel)parent).Children.Add((UIElement)child);
            }
            else if (parent is ItemsControl)
            {
                ((ItemsControl)parent).Items.Add(child);
            }
            else if (parent is ContentControl)
            {
                ((ContentControl)parent).Content = child;
            }
            else if (parent is UserControl)
            {
                ((UserControl)parent).Content = (UIElement)child;
            }
        }
    }
}
