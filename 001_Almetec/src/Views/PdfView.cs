/*
 * Adds a bindable string property, Uri, to a WebView subclass so that a page can set it or bind it
 * to data.
 */
using System;
using Xamarin.Forms;

namespace Almetec.Views
{
    public class PdfView : WebView
    {
        /// <summary>
        /// The default is null, so Uri reads null until something sets or binds it.
        /// </summary>
        public static readonly BindableProperty UriProperty =
            BindableProperty.Create(nameof(Uri), typeof(string), typeof(PdfView), default(string));

        /// <summary>
        /// The wrapper only forwards to the bindable property store, so bindings and direct
        /// assignment see the same value.
        /// </summary>
        public string Uri
        {
            get
            {
                return (string)GetValue(UriProperty);
            }
            set
            {
                SetValue(UriProperty, value);
            }
        }
    }
}
