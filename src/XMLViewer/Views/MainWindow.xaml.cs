/*
 * Code-behind for the main window, which loads its XAML-defined layout when it is built.
 */
using System.Windows;
using XmlViewer.Views;

namespace XmlViewer
{
    public partial class MainWindow
    {
        public MainWindow()
        {
            InitializeComponent();
        }
    }
}
