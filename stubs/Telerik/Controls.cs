// A stand-in for Telerik UI for WPF, holding only the members that BreadcrumbTest calls.
// Replace this project with Telerik's own packages where one has them.
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://schemas.telerik.com/2008/xaml/presentation", "Telerik.Windows.Controls")]

namespace Telerik.Windows.Controls
{
    public class RadButton : Button
    {
    }

    /// <summary>
    /// Walks Path from Header, one segment a level through each item's HierarchicalItemsSource
    /// collection, matching each segment to an item's TextModePath text, and shows the trail.
    /// </summary>
    public class RadBreadcrumb : ContentControl
    {
        public static readonly DependencyProperty HeaderProperty = DependencyProperty.Register(
            "Header", typeof(object), typeof(RadBreadcrumb), new PropertyMetadata(null, OnHeaderOrPathChanged));

        public static readonly DependencyProperty PathProperty = DependencyProperty.Register(
            "Path", typeof(string), typeof(RadBreadcrumb), new PropertyMetadata(null, OnHeaderOrPathChanged));

        public object Header { get { return GetValue(HeaderProperty); } set { SetValue(HeaderProperty, value); } }

        public string Path { get { return (string)GetValue(PathProperty); } set { SetValue(PathProperty, value); } }

        public string HierarchicalItemsSource { get; set; }

        public string TextModePath { get; set; }

        public string PathSeparator { get; set; }

        public object CurrentItem { get; private set; }

        private static void OnHeaderOrPathChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((RadBreadcrumb)d).WalkPath();
        }

        private void WalkPath()
        {
            if (Header == null)
            {
                return;
            }

            object item = Header;
            List<string> trail = new List<string> { TextOf(item) };
            if (!string.IsNullOrEmpty(Path))
            {
                string[] segments = Path.Split(PathSeparator);
                if (segments[0] != trail[0])
                {
                    return;
                }

                for (int i = 1; i < segments.Length; i++)
                {
                    item = ChildNamed(item, segments[i]);
                    if (item == null)
                    {
                        return;
                    }
                    trail.Add(segments[i]);
                }
            }

            CurrentItem = item;
            // The trail is shown here as one plain string joined with " > " in Content, whereas
            // Telerik's RadBreadcrumb draws its own breadcrumb items for the path instead of
            // setting text content.
            Content = string.Join(" > ", trail);
        }

        private object ChildNamed(object item, string text)
        {
            foreach (object child in (IEnumerable)Read(item, HierarchicalItemsSource))
            {
                if (TextOf(child) == text)
                {
                    return child;
                }
            }
            return null;
        }

        private string TextOf(object item)
        {
            return (string)Read(item, TextModePath);
        }

        private static object Read(object item, string propertyName)
        {
            return item.GetType().GetProperty(propertyName).GetValue(item);
        }
    }

    public class ViewModelBase : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
