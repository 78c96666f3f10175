/*
 * Checks that FileHandler.Contents returns a temporary file's exact text, and null for an
 * unreadable path.
 */
using System.IO;
using XmlViewer.BusinessLogic;
using Xunit;

namespace XmlViewer.Tests
{
    public class FileHandlerTests
    {
        [Fact]
        public void ContentsGivesTheFileTextOrNullWhenUnreadable()
        {
            string path = Path.GetTempFileName();
            string xml = "<root a=\"1\">\n  <child>text</child>\n</root>\n";
            File.WriteAllText(path, xml);
            IFileHandler fileHandler = new FileHandler();

            Assert.Equal(xml, fileHandler.Contents(path));
            // The temp file is treated as a directory here, so no file exists at this path and
            // reading fails.
            Assert.Null(fileHandler.Contents(Path.Combine(path + ".missing", "none.xml")));

            File.Delete(path);
        }
    }
}
