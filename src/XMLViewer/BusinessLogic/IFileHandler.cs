/*
 * Declares the path-to-text lookup that the main view model uses to load files.
 */
using System;

namespace XmlViewer.BusinessLogic
{
    public interface IFileHandler
    {
        String Contents(String path);
    }
}
