using System.Windows;

namespace OpenGraphWpfClient
{
    public partial class App : Application
    {
    }
}
