/*
 * FileAttachment pairs a file's MemoryStream content with its name, type, related entity id and
 * language ids. The class does not implement IDisposable, so whoever holds it must dispose the
 * stream.
 */
namespace RenreVio.Common
{
    using System.IO;

    public class FileAttachment
    {
        public string Subject { get; set; }

        public string FileName { get; set; }

        public string Type { get; set; }

        public string LicenseCode { get; set; }

        public string RelatedEntityId { get; set; }

        public string OriginalLanguageId { get; set; }

        public string TranslateLanguageId { get; set; }

        public MemoryStream FileStream { get; set; }
    }
}
