/*
 * Code-behind for the About view, whose constructor loads the content defined in XAML.
 */
using System.Windows.Controls;

namespace XmlViewer.Views 
{
    public partial class About
    {
        public About()
        {
            InitializeComponent();
        }
    }
}
