/*
 * Reads a whole file into a string once, when the object is built, and then exposes it read-only.
 */
using System;
using System.IO;

namespace XmlViewer.DataAccess
{
    public class XmlFile : IFile
    {

        private string contents;

        public string Contents {
            get
            {
                return contents;
            }
        }

        public XmlFile(string path)
        {
            try
            {
                using (StreamReader f = new StreamReader(path))
                {
                    contents = f.ReadToEnd();
                }
            }
            catch (Exception)
            {
                // Any read failure, such as a missing or locked file, leaves contents null instead
                // of throwing.
                return;
            }
        }
    }
}
