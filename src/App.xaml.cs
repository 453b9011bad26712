using System.Windows;

namespace BreadcrumbTest
{
    public partial class App : Application
    {
    }
}
