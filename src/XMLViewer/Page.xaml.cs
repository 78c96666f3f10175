using Microsoft.Win32;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Xml.Linq;

namespace XMLViewer
{
    public partial class Page : UserControl
    {
        public Page()
        {
            InitializeComponent();
        }

        private void LoadBtn_Click(object sender, RoutedEventArgs e) 
        {
            //  create dialog and apply a filter of xml files and display the dialog
            OpenFileDialog dialog = new OpenFileDialog();

            dialog.Filter = "XML Files (.xml)|*.xml";
            // The two filters make two selectable entries; FilterIndex 1 picks the first, XML
            // files.
            dialog.Filter += "|All Files (*.*)| *.*";
            dialog.FilterIndex = 1;
            dialog.Multiselect = false;

            //  after a file is selected, load it and display the data
            if (dialog.ShowDialog() == true)
            {
                Stream stream = dialog.OpenFile();
                // The previous tree is cleared before the width is set, so the old content is gone
                // even if the new file fails to parse.
                RootNode.Reset();
                // Fixed root width; child displays derive their widths from this value.
                RootNode.MainStackPanel.MinWidth = 410;
                RootNode.MainStackPanel.MaxWidth = 410;

                //  try loading the text using xml, catch if fails and load 
                //  a bad xml format to keep the display clean
                try
                {
                    RootNode.Node = XDocument.Parse(new StreamReader(stream).ReadToEnd());
                }
                catch  //  exception occurs when the user selects not a xml file
                {
                    // Any parse failure shows a single InvalidFileFormat node instead of leaving
                    // the view empty.
                    RootNode.Node = XDocument.Parse("<InvalidFileFormat/>");
                }
                // Reached on both paths because the parse exception is caught above.
                stream.Close();
            }
        }
    }
}
