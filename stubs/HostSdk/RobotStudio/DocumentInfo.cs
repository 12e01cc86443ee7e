// Stand-in for the simulation host's SDK: what the host knows of a document file without opening
// it. The stand-in's library files carry no preview picture.
using System.Drawing;
using System.IO;

namespace DRAVEVIO.Robotics.RobotStudio
{
    public class DocumentInfo
    {
        private DocumentInfo(string fileName)
        {
            FileName = fileName;
        }

        public string FileName { get; private set; }

        /// <summary>The document's preview picture, or null.</summary>
        public Image Preview { get; private set; }

        /// <summary>Null when the file does not exist.</summary>
        public static DocumentInfo FromFile(string fileName)
        {
            return File.Exists(fileName) ? new DocumentInfo(fileName) : null;
        }
    }
}
