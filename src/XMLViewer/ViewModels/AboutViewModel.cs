namespace XmlViewer.ViewModels
{
    /// <summary>
    /// DataContext of the About page.
    /// </summary>
    public class AboutViewModel
    {
        public AboutViewModel()
        {

        }
    }
}
