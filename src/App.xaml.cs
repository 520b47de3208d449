using System.Windows;

namespace DSon
{
    public partial class App : Application
    {
    }
}
