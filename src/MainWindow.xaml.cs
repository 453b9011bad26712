/*
 * Builds a fixed tree of MyItem nodes and exposes it, with a current path string, as the window's
 * data context for bindings to read. The window creates one MainViewModel at construction and
 * assigns it as DataContext. The button handler writes a slash-separated path into CurrentXPath,
 * whose setter raises a change notification. Each MyItem holds a display name and a collection of
 * child nodes.
 */
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;
using System.Collections.ObjectModel;

namespace BreadcrumbTest
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        private MainViewModel mvm;

        public MainWindow()
        {
            InitializeComponent();

            mvm = new MainViewModel();
            this.DataContext = mvm;
        }


        private void RadButton_Click(object sender, RoutedEventArgs e)
        {
            // Each slash-separated segment is the XPathName of a node one level deeper in the tree
            // built by the view model, from Root down to the leaf Item 1 . 2 . 1 . 0.
            mvm.CurrentXPath = "Root/Item 1/Item 1 . 2/Item 1 . 2 . 1/Item 1 . 2 . 1 . 0";
        }
    }
    
   

    public class MyItem
    {
        /// <summary>
        /// Created once in the constructor and exposed without a setter, so the collection instance
        /// never changes and children are added to it in place.
        /// </summary>
        private ObservableCollection<MyItem> allFields;

        private string xPathName;

        public MyItem()
        {
            allFields = new ObservableCollection<MyItem>();
        }


        public string XPathName { get { return xPathName; } set { xPathName = value; } }

        public ObservableCollection<MyItem> AllFields {get { return allFields; }}
    }


    public class MainViewModel : ViewModelBase
    {
        private MyItem root;


        private string currentXPath;



        public MainViewModel()
        {
            Root = new MyItem();

            Root.XPathName = "Root";

            // Four nested loops of three give 3 top-level items, 9 below them, 27 below those and
            // 81 leaves. Each level appends its index to the name, so i=1 and j=2 gives "Item 1 .
            // 2".
            for (int i = 0; i < 3; i++)
            {
                MyItem Item1 = new MyItem();
                Item1.XPathName = "Item " + i;

                for (int j = 0; j < 3; j++)
                {
                    MyItem Item1Point1 = new MyItem();
                    Item1Point1.XPathName = "Item " + i + " . " + j;

                    for (int k = 0; k < 3; k++)
                    {
                        MyItem Item1Point1Point1 = new MyItem();
                        Item1Point1Point1.XPathName = "Item " + i + " . " + j + " . " + k;

                        for (int l = 0; l < 3; l++)
                        {
                            MyItem Item = new MyItem();
                            Item.XPathName = "Item " + i + " . " + j + " . " + k + " . " + l;

                            // add all Items into Item1Point1Point1
                            Item1Point1Point1.AllFields.Add(Item);
                        }

                        // add Item1Point1Point1 into Item1Point1
                        Item1Point1.AllFields.Add(Item1Point1Point1);
                    }

                    // add Item1Point1 into Item1
                    Item1.AllFields.Add(Item1Point1);
                }
                    
                // add Item1 into Root
                Root.AllFields.Add(Item1);
            }
        }

        public string CurrentXPath
        {
            get { return currentXPath; }
            set
            {
                // Skips the notification when the same string is assigned again, so a second
                // button click raises nothing.
                if (currentXPath != value)
                {
                    currentXPath = value;
                    OnPropertyChanged("CurrentXPath");
                }
            }
        }
        
        public MyItem Root
        {
            get { return root; }
            set
            {
                // MyItem does not override equality, so this compares references and only a
                // different instance triggers the notification.
                if (root != value)
                {
                    root = value;
                    OnPropertyChanged("Root");
                }
            }
        }
    }
}
