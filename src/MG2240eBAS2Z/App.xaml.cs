using System.Windows;

namespace MG2240eBAS2Z
{
    public partial class App : Application
    {
    }
}
