#nullable enable

using System.IO;

namespace Talrara.Generated.Client
{
    /// <summary>
    /// Represents a file passed to the API as a Parameter, allows using different backends for files
    /// </summary>
    public class FileParameter
    {
        /// <summary>
        /// The content of the file
        /// </summary>
        public Stream Content { get; set; }

        /// <summary>
        /// The filename
        /// </summary>
        public string? FileName { get; set; }

        /// <summary>
        /// The content type of the file
        /// </summary>
        public string ContentType { get; set; } = "application/octet-stream";

        /// <summary>
        /// Construct a FileParameter just from the contents.
        /// </summary>
        /// <param name="content"></param>
        public FileParameter(Stream content)
        {
            Content = content;
        }

        /// <summary>
        /// Construct a FileParameter from name and content.
        /// </summary>
        /// <param name="filename"></param>
        /// <param name="content"></param>
        public FileParameter(string filename, Stream content)
        {
            FileName = filename;
            Content = content;
        }

        /// <summary>
        /// Construct a FileParameter from name and content.
        /// </summary>
        /// <param name="filename"></param>
        /// <param name="contentType"></param>
        /// <param name="content"></param>
        public FileParameter(string filename, string contentType, Stream content)
        {
            FileName = filename;
            ContentType = contentType;
            Content = content;
        }

        /// <summary>
        /// Implicit conversion of stream to file parameter. Useful for backwards compatibility.
        /// </summary>
        /// <param name="s">Stream to convert</param>
        /// <returns>FileParameter</returns>
        public static implicit operator FileParameter(Stream s) => new FileParameter(s);
    }
}
