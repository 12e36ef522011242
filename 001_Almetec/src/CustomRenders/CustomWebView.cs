/*
 * WebView subclass that adds a bindable Uri string. Uri defaults to null and has no change
 * callback, so nothing in this class reacts when it is set.
 */
using System;

using Xamarin.Forms;

namespace Almetec.CustomRenders
{
    public class CustomWebView : WebView
    {


        public string Uri
        {
            get { return (string)GetValue(UriProperty); }
            set { SetValue(UriProperty, value); }
        }

        /// <summary>
        /// Binding is two-way by default, so a value set on the view flows back to the bound
        /// source.
        /// </summary>
        public static readonly BindableProperty UriProperty =
            BindableProperty.Create(propertyName: "Uri",
                                    returnType: typeof(string),
                                    declaringType: typeof(CustomWebView),
                                    defaultValue: default(string),
                                    defaultBindingMode: BindingMode.TwoWay,
                propertyChanged: null);

        public CustomWebView()
        {
        }
    }
}
