/*
 * Returns a file's whole text by building an XmlFile for the path and reading its Contents.
 */
using XmlViewer.DataAccess;

namespace XmlViewer.BusinessLogic
{
    class FileHandler : IFileHandler
    {
        public string Contents(string path)
        {
            IFile doc = new XmlFile(path);
            return doc.Contents;
        }
    }
}
