using System.Windows;
using XmlViewer.ViewModels;

namespace XmlViewer
{
    public partial class App
    {
    }
}
