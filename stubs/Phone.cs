// Stand-in for the phone runtime (System.Windows and Microsoft.Phone): only the types and members
// that the app and its views use. It builds pages from their XAML and navigates between them; it
// draws nothing, and a user's press comes through the Perform* methods.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Markup;
using System.Windows.Navigation;
using System.Xml.Linq;
using Microsoft.Phone.Controls;

#pragma warning disable CS0067 // The phone raises the lifetime events; nothing here does.

namespace System.Windows
{
    public class Application
    {
        internal static readonly XNamespace X = "http://schemas.microsoft.com/winfx/2006/xaml";

        public Application()
        {
            Current = this;
        }

        public static Application Current { get; private set; }
        public SilverlightHost Host { get; } = new SilverlightHost();
        public UIElement RootVisual { get; set; }
        public List<object> ApplicationLifetimeObjects { get; } = new List<object>();
        public event EventHandler<ApplicationUnhandledExceptionEventArgs> UnhandledException;

        /// <summary>
        /// Builds the component's elements from its XAML: properties set, events wired to the
        /// component's handlers, x:Name kept for FindName.
        /// </summary>
        public static void LoadComponent(object component, Uri resourceLocator)
        {
            // Attribute text is assigned as a plain string, with no type conversion or markup
            // extensions, and the XAML is looked up by the part after component/ in the
            // component's own assembly. Silverlight instead converts attribute text to each
            // property's type.
            var file = resourceLocator.OriginalString.Split("component/")[1];
            Fill(component, Xaml(component.GetType().Assembly, file).Root, component);
        }

        internal static XDocument Xaml(Assembly assembly, string file)
        {
            using var stream = assembly.GetManifestResourceStream(file);
            return stream == null ? null : XDocument.Load(stream);
        }

        static void Fill(object target, XElement element, object component)
        {
            var type = target.GetType();
            foreach (var attribute in element.Attributes().Where(a => !a.IsNamespaceDeclaration))
            {
                var name = attribute.Name.LocalName;
                if (attribute.Name == X + "Name")
                    ((FrameworkElement)component).Names[attribute.Value] = target;
                else if (attribute.Name.Namespace != XNamespace.None)
                    continue;
                else if (type.GetEvent(name) is EventInfo eventInfo)
                    eventInfo.AddEventHandler(target, Delegate.CreateDelegate(eventInfo.EventHandlerType, component, attribute.Value));
                else
                    type.GetProperty(name).SetValue(target, attribute.Value);
            }
            foreach (var child in element.Elements())
            {
                var property = child.Name.LocalName.Split('.');
                if (property.Length == 2)
                    foreach (var value in child.Elements())
                        Add(target, property[1], Create(value, component));
                else
                    Add(target, type.GetCustomAttribute<ContentPropertyAttribute>().Name, Create(child, component));
            }
        }

        static object Create(XElement element, object component)
        {
            var ns = element.Name.NamespaceName;
            var clr = ns.StartsWith("clr-namespace:") ? ns.Substring(14).Split(';')[0] : "System.Windows.Controls";
            var created = Activator.CreateInstance(Type.GetType(clr + "." + element.Name.LocalName, true));
            Fill(created, element, component);
            return created;
        }

        static void Add(object target, string name, object value)
        {
            var property = target.GetType().GetProperty(name);
            if (property.GetValue(target) is IList list)
                list.Add(value);
            else
                property.SetValue(target, value);
        }
    }

    public class ApplicationUnhandledExceptionEventArgs : EventArgs { }
    public class RoutedEventArgs : EventArgs { }
    public sealed class DependencyProperty { }

    public class DependencyObject
    {
        readonly Dictionary<DependencyProperty, object> values = new Dictionary<DependencyProperty, object>();

        public void SetValue(DependencyProperty dp, object value) => values[dp] = value;

        /// <summary>
        /// An unset property gives null in this stub, unlike Silverlight, which returns the default
        /// value registered for the property.
        /// </summary>
        public object GetValue(DependencyProperty dp) => values.GetValueOrDefault(dp);
    }

    public class UIElement : DependencyObject
    {
        public event EventHandler<MouseButtonEventArgs> MouseLeftButtonUp;

        public void PerformMouseLeftButtonUp() => MouseLeftButtonUp?.Invoke(this, new MouseButtonEventArgs());
    }

    public class FrameworkElement : UIElement
    {
        internal readonly Dictionary<string, object> Names = new Dictionary<string, object>();
        public object Tag { get; set; }

        public object FindName(string name) => Names.GetValueOrDefault(name);
    }

    public class SilverlightHost
    {
        public Settings Settings { get; } = new Settings();
    }

    public class Settings
    {
        public bool EnableFrameRateCounter { get; set; }
    }
}

namespace System.Windows.Markup
{
    public sealed class ContentPropertyAttribute : Attribute
    {
        public ContentPropertyAttribute(string name) => Name = name;
        public string Name { get; }
    }
}

namespace System.Windows.Input
{
    public class MouseButtonEventArgs : RoutedEventArgs { }
}

namespace System.Windows.Navigation
{
    public class NavigationEventArgs : EventArgs { }
    public class NavigationFailedEventArgs : EventArgs { }

    public sealed class NavigationService
    {
        readonly PhoneApplicationFrame frame;

        internal NavigationService(PhoneApplicationFrame frame) => this.frame = frame;

        public void Navigate(Uri source) => frame.Navigate(source);
    }
}

namespace System.Windows.Controls
{
    [ContentProperty("Content")]
    public class ContentControl : FrameworkElement
    {
        public object Content { get; set; }
    }

    public class Button : ContentControl
    {
        public event EventHandler<RoutedEventArgs> Click;

        public void PerformClick() => Click?.Invoke(this, new RoutedEventArgs());
    }

    public class TextBlock : FrameworkElement
    {
        public string Text { get; set; }
    }

    [ContentProperty("Children")]
    public class StackPanel : FrameworkElement
    {
        public List<UIElement> Children { get; } = new List<UIElement>();
    }

    [ContentProperty("Items")]
    public class ItemsControl : FrameworkElement
    {
        public List<object> Items { get; } = new List<object>();
        public IEnumerable ItemsSource { get; set; }
        public string DisplayMemberPath { get; set; }
    }

    public class Selector : ItemsControl
    {
        public int SelectedIndex { get; set; } = -1;

        public object SelectedItem => SelectedIndex < 0 ? null : (ItemsSource?.Cast<object>().ToList() ?? Items)[SelectedIndex];
    }

    public class ListBox : Selector { }
}

namespace Microsoft.Phone.Controls
{
    public class PhoneApplicationPage : ContentControl
    {
        public Shell.ApplicationBar ApplicationBar { get; set; }
        public NavigationService NavigationService { get; internal set; }
    }

    public class PhoneApplicationFrame : ContentControl
    {
        public event EventHandler<NavigationEventArgs> Navigated;
        public event EventHandler<NavigationFailedEventArgs> NavigationFailed;

        /// <summary>
        /// Opens the page whose XAML is at that address, as its x:Class names it; an address with
        /// no page raises NavigationFailed and leaves the current page.
        /// </summary>
        public void Navigate(Uri source)
        {
            // Navigation here is synchronous and has no back stack: Content is set and Navigated
            // raised before Navigate returns, and every call builds a new page. The phone frame
            // navigates asynchronously and keeps a journal.
            var assembly = Application.Current.GetType().Assembly;
            var xaml = Application.Xaml(assembly, source.OriginalString.TrimStart('/'));
            if (xaml == null)
            {
                NavigationFailed?.Invoke(this, new NavigationFailedEventArgs());
                return;
            }
            var page = (PhoneApplicationPage)Activator.CreateInstance(assembly.GetType((string)xaml.Root.Attribute(Application.X + "Class")));
            page.NavigationService = new NavigationService(this);
            Content = page;
            Navigated?.Invoke(this, new NavigationEventArgs());
        }
    }
}

namespace Microsoft.Phone.Shell
{
    public class LaunchingEventArgs : EventArgs { }
    public class ActivatedEventArgs : EventArgs { }
    public class DeactivatedEventArgs : EventArgs { }
    public class ClosingEventArgs : EventArgs { }

    public class PhoneApplicationService
    {
        public event EventHandler<LaunchingEventArgs> Launching;
        public event EventHandler<ActivatedEventArgs> Activated;
        public event EventHandler<DeactivatedEventArgs> Deactivated;
        public event EventHandler<ClosingEventArgs> Closing;
    }

    [ContentProperty("Buttons")]
    public class ApplicationBar
    {
        public List<ApplicationBarIconButton> Buttons { get; } = new List<ApplicationBarIconButton>();
    }

    public class ApplicationBarIconButton
    {
        public string Text { get; set; }
        public event EventHandler Click;

        public void PerformClick() => Click?.Invoke(this, EventArgs.Empty);
    }
}
