using Almetec.Models;
using Xamarin.Forms;

namespace Almetec.Views
{
    /// <summary>
    /// Shows one PDF document in a PdfView.
    /// </summary>
    public class PdfDodumentView : ContentPage
    {
        public PdfDodumentView(PdfDocEntity doc)
        {
            Title = doc.FileName;
            Content = new PdfView { Uri = doc.Url, Source = doc.Url };
        }
    }
}
