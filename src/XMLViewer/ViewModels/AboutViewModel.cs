namespace XmlViewer.ViewModels
{
    /// <summary>
    /// No view binds to this yet.
    /// </summary>
    public class AboutViewModel
    {
        public AboutViewModel()
        {

        }
    }
}
