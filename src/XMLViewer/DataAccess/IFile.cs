/*
 * Declares read-only access to text already loaded from a file.
 */
namespace XmlViewer.DataAccess
{
    public interface IFile
    {
        string Contents { get; }
    }
}
