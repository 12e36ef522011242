/*
 * Pairs a document's file name with its Url.
 */
namespace Almetec.Models
{
    public class PdfDocEntity
    {
        public string FileName { get; set; }
        public string Url { get; set; }
    }
}
