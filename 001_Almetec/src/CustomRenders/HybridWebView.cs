/*
 * WebView that holds one string callback next to a bindable Uri. RegisterAction stores the
 * callback and replaces any earlier one, InvokeAction forwards data to it, and Cleanup drops it.
 */
using System;

using Xamarin.Forms;

namespace Almetec.CustomRenders
{
    public class HybridWebView : WebView
    {
        Action<string> action;

        public string Uri
        {
            get { return (string)GetValue(UriProperty); }
            set { SetValue(UriProperty, value); }
        }

        public static readonly BindableProperty UriProperty =
          BindableProperty.Create(propertyName: "Uri",
                                  returnType: typeof(string),
                                  declaringType: typeof(HybridWebView),
                                  defaultValue: default(string),
                                  defaultBindingMode: BindingMode.TwoWay,
              propertyChanged: null);


        public void RegisterAction(Action<string> callback)
        {
            action = callback;
        }

        public void Cleanup()
        {
            action = null;
        }

        public void InvokeAction(string data)
        {
            // Calls made before registration, after Cleanup, or with null data do nothing.
            if (action == null || data == null)
            {
                return;
            }
            action(data);
        }
    }
}
