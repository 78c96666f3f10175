/*
 * Supplies the main window's data binding: the loaded XML text and three commands for opening a
 * file, showing the About dialog and exiting. The open command shows a file dialog, reads the
 * chosen file through IFileHandler and assigns the text to XmlContents. That setter raises
 * PropertyChanged, so bound controls refresh. The constructor builds the commands once, and their
 * setters also notify, so swapping a command updates any binding to it.
 */
using Microsoft.Win32;
using System.ComponentModel;
using System.Windows;
using System.Windows.Input;
using XmlViewer.BusinessLogic;
using XmlViewer.Views;

namespace XmlViewer.ViewModels
{
    public class MainWindowViewModel : INotifyPropertyChanged
    {
        // Fields
        private readonly string displayName;
        private string xmlContents;
        private ICommand displayOpenDialog;
        private ICommand displayAboutPage;
        private ICommand closeApplication;

        public string DisplayName
        {
            get { return this.displayName; }
            // Writes are ignored, so the title set in the constructor never changes and no change
            // is raised.
            set { }
        }

        public string XmlContents
        {
            get { return this.xmlContents; }
            set
            {
                this.xmlContents = value;
                RaisePropertyChanged("XmlContents");
            }
        }

        public ICommand DisplayOpenDialog
        {
            get { return this.displayOpenDialog; }
            set
            {
                this.displayOpenDialog = value;
                RaisePropertyChanged("DisplayOpenDialog");
            }
        }

        public ICommand DisplayAboutPage
        {
            get { return this.displayAboutPage; }
            set
            {
                this.displayAboutPage = value;
                RaisePropertyChanged("DisplayAboutPage");
            }
        }

        public ICommand CloseApplication
        {
            get { return this.closeApplication; }
            set
            {
                this.closeApplication = value;
                RaisePropertyChanged("CloseApplication");
            }
        }

        // Constructor
        public MainWindowViewModel()
        {
            this.displayName = "Xml Viewer";
            // Cancelling the dialog returns null, which clears any text shown before; x is unused
            // because ActionCommand always passes null.
            this.displayOpenDialog = new ActionCommand(x => XmlContents = this.DisplayOpenPrompt());
            this.displayAboutPage = new ActionCommand(x => this.DisplayAboutPrompt());
            this.closeApplication = new ActionCommand(x => this.CloseApp());
        }

        private string DisplayOpenPrompt()
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.FileName = "Document";
            openFileDialog.DefaultExt = ".xml";
            openFileDialog.Filter = "XML documents (.xml)|*.xml";

            // ShowDialog returns a nullable bool, so comparing with true treats both false and
            // null as a cancel.
            if (openFileDialog.ShowDialog() == true)
            {
                IFileHandler fileHandler = new FileHandler();
                // An unreadable file gives null here, so the view goes blank rather than showing
                // an error.
                return fileHandler.Contents(openFileDialog.FileName);
            }
            return null;
        }

        private void DisplayAboutPrompt()
        {
            Window aboutWindow = new Window();
            aboutWindow.Title = "About";
            aboutWindow.Width = 300;
            aboutWindow.Height = 160;
            // Owner must be set before ShowDialog so that CenterOwner can place the dialog over
            // the main window.
            aboutWindow.Owner = Application.Current.MainWindow;
            aboutWindow.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            aboutWindow.Content = new About();
            // The About page's OK button is a cancel button, so it closes this dialog.
            aboutWindow.ShowDialog();
        }

        private void CloseApp()
        {
            Application.Current.Shutdown();
        }

        public event PropertyChangedEventHandler PropertyChanged;


        public void RaisePropertyChanged(string propertyName)
        {
            // Skips raising when no handler is attached, which avoids invoking a null delegate.
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
