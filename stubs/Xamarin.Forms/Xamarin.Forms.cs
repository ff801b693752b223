// Stand-in for Xamarin.Forms, which no registry serves here: only the types and members that XTxT calls
// or names in its XAML. Nothing is rendered; pages, bindings and navigation behave as on the phone,
// and example/ shows the pages as text.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;

namespace Xamarin.Forms
{
    public class Element
    {
        object context;
        bool own;
        internal readonly List<KeyValuePair<PropertyInfo, string>> Bindings = new List<KeyValuePair<PropertyInfo, string>>();

        public string StyleId { get; set; }
        public Element Parent { get; set; }
        public virtual IEnumerable<Element> LogicalChildren => Enumerable.Empty<Element>();

        public object BindingContext
        {
            get => context;
            set { own = value != null; Apply(value); }
        }

        void Apply(object value)
        {
            context = value;
            foreach (var binding in Bindings)
            {
                var source = value?.GetType().GetProperty(binding.Value);
                if (source == null) continue;
                var v = source.GetValue(value);
                binding.Key.SetValue(this, binding.Key.PropertyType == typeof(string) ? v?.ToString() : v);
            }
            foreach (var child in LogicalChildren.Where(c => c != null && !c.own)) child.Apply(value);
        }
    }

    public class ResourceDictionary : Dictionary<string, object> { }

    public class Application : Element
    {
        public Application() { Current = this; }
        public static Application Current { get; set; }
        public Page MainPage { get; set; }
        public ResourceDictionary Resources { get; set; } = new ResourceDictionary();
    }

    public interface INavigation
    {
        Task PushAsync(Page page);
        Task<Page> PopAsync();
    }

    public class Page : Element
    {
        public string Title { get; set; }
        public ControlTemplate ControlTemplate { get; set; }
        public ResourceDictionary Resources { get; set; } = new ResourceDictionary();
        public IList<ToolbarItem> ToolbarItems { get; } = new List<ToolbarItem>();
        public INavigation Navigation => this as INavigation ?? (Parent as Page)?.Navigation;

        protected virtual void OnAppearing() { }

        public virtual void SendAppearing() => OnAppearing();

        /// <summary>
        /// Instead of showing a dialog, this stub prints the alert and reads one line from standard
        /// input, answering true only when that line equals the accept text; Xamarin.Forms shows a
        /// dialog and waits for a tap.
        /// </summary>
        public Task<bool> DisplayAlert(string title, string message, string accept, string cancel)
        {
            Console.WriteLine($"{title} {message} [{accept}] [{cancel}]".Trim());
            return Task.FromResult(Console.ReadLine()?.Trim() == accept);
        }
    }

    public class ContentPage : Page
    {
        public View Content { get; set; }
        public override IEnumerable<Element> LogicalChildren => ToolbarItems.Concat(new Element[] { Content });
    }

    public class NavigationPage : Page, INavigation
    {
        readonly Stack<Page> stack = new Stack<Page>();

        public NavigationPage(Page root)
        {
            root.Parent = this;
            stack.Push(root);
        }

        public Page CurrentPage => stack.Peek();

        public override void SendAppearing()
        {
            base.SendAppearing();
            CurrentPage.SendAppearing();
        }

        public Task PushAsync(Page page)
        {
            page.Parent = this;
            stack.Push(page);
            page.SendAppearing();
            return Task.CompletedTask;
        }

        public Task<Page> PopAsync()
        {
            var page = stack.Pop();
            CurrentPage.SendAppearing();
            return Task.FromResult(page);
        }
    }

    public class MasterDetailPage : Page
    {
        Page detail;
        bool shown;

        public Page Master { get; set; }
        public bool IsPresented { get; set; }

        public Page Detail
        {
            get => detail;
            set { detail = value; if (shown) value.SendAppearing(); }
        }

        public override void SendAppearing()
        {
            shown = true;
            base.SendAppearing();
            Detail.SendAppearing();
        }
    }

    public class View : Element
    {
        public bool IsVisible { get; set; } = true;
    }

    public class Layout : View
    {
        public IList<View> Children { get; } = new List<View>();
        public override IEnumerable<Element> LogicalChildren => Children;
    }

    public class StackLayout : Layout { }

    public class Grid : Layout { }

    public class ContentView : View
    {
        public View Content { get; set; }
        public override IEnumerable<Element> LogicalChildren => new Element[] { Content };
    }

    public class ScrollView : ContentView { }

    public class Frame : ContentView { }

    public class Label : View
    {
        public string Text { get; set; }
    }

    public class InputView : View
    {
        public string Text { get; set; }
        public string Placeholder { get; set; }
    }

    public class Entry : InputView { }

    public class Editor : InputView { }

    public class Button : View
    {
        public string Text { get; set; }
        public event EventHandler Clicked;

        public void SendClicked() => Clicked?.Invoke(this, EventArgs.Empty);
    }

    public class ToolbarItem : Button { }

    public class Picker : View
    {
        public IList ItemsSource { get; set; }
        public int SelectedIndex { get; set; } = -1;

        public object SelectedItem => SelectedIndex >= 0 && SelectedIndex < ItemsSource?.Count ? ItemsSource[SelectedIndex] : null;
    }

    public class SelectedItemChangedEventArgs : EventArgs
    {
        public SelectedItemChangedEventArgs(object selectedItem) { SelectedItem = selectedItem; }
        public object SelectedItem { get; }
    }

    public class ListView : View
    {
        object selected;

        public IEnumerable ItemsSource { get; set; }
        public DataTemplate ItemTemplate { get; set; }
        public object Header { get; set; }
        public event EventHandler<SelectedItemChangedEventArgs> ItemSelected;

        public object SelectedItem
        {
            get => selected;
            set
            {
                if (Equals(selected, value)) return;
                selected = value;
                ItemSelected?.Invoke(this, new SelectedItemChangedEventArgs(value));
            }
        }
    }

    public class ElementTemplate
    {
        public Func<object> LoadTemplate { get; set; }
        public object CreateContent() => LoadTemplate();
    }

    public class DataTemplate : ElementTemplate { }

    public class ControlTemplate : ElementTemplate { }

    public class ViewCell : Element
    {
        public View View { get; set; }
        public override IEnumerable<Element> LogicalChildren => new Element[] { View };
    }

    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public class DependencyAttribute : Attribute
    {
        public DependencyAttribute(Type implementor) { Implementor = implementor; }
        public Type Implementor { get; }
    }

    public static class DependencyService
    {
        /// <summary>
        /// This stub creates a new instance on every call from the Dependency attributes of all
        /// loaded assemblies, whereas Xamarin.Forms by default hands out one global instance per
        /// type.
        /// </summary>
        public static T Get<T>() where T : class => AppDomain.CurrentDomain.GetAssemblies()
            .SelectMany(a => a.GetCustomAttributes<DependencyAttribute>())
            .Where(d => typeof(T).IsAssignableFrom(d.Implementor))
            .Select(d => (T)Activator.CreateInstance(d.Implementor)).FirstOrDefault();
    }
}
