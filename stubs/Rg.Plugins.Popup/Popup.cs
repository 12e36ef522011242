// Stand-in for the Rg.Plugins.Popup package: called members only. PopupNavigation keeps a real stack of popups and
// sends each page appearing as it is pushed and disappearing as it is popped, parented to the main page while
// it is up; nothing is drawn.
// Test-facing API: PopupNavigation.Instance.PopupStack (bottom first).
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms;

namespace Rg.Plugins.Popup
{
    // Android start-up calls this; there is nothing to set up.
    public static class Popup
    {
        public static void Init(object context)
        {
        }
    }
}

namespace Rg.Plugins.Popup.Pages
{
    public class PopupPage : ContentPage
    {
    }
}

namespace Rg.Plugins.Popup.Services
{
    public interface IPopupNavigation
    {
        IReadOnlyList<PopupPage> PopupStack { get; }
        Task PushAsync(PopupPage page, bool animate = true);
        Task PopAsync(bool animate = true);
    }

    public static class PopupNavigation
    {
        public static IPopupNavigation Instance { get; } = new PopupNavigationImpl();
    }

    public class PopupNavigationImpl : IPopupNavigation
    {
        readonly List<PopupPage> stack = new List<PopupPage>();

        public IReadOnlyList<PopupPage> PopupStack
        {
            get
            {
                lock (stack)
                {
                    return stack.ToArray();
                }
            }
        }

        public Task PushAsync(PopupPage page, bool animate = true)
        {
            if (page == null)
            {
                throw new ArgumentNullException(nameof(page));
            }
            lock (stack)
            {
                if (stack.Contains(page))
                {
                    throw new InvalidOperationException("The page has already been pushed.");
                }
                stack.Add(page);
            }
            // As in the package, a pushed popup belongs to the application's main page, so its own
            // Navigation reaches that page's stack.
            page.Parent = Application.Current?.MainPage;
            ((IPageController)page).SendAppearing();
            return Task.CompletedTask;
        }

        public Task PopAsync(bool animate = true)
        {
            PopupPage page;
            lock (stack)
            {
                if (stack.Count == 0)
                {
                    throw new InvalidOperationException("No page in the popup stack.");
                }
                page = stack[stack.Count - 1];
                stack.RemoveAt(stack.Count - 1);
            }
            ((IPageController)page).SendDisappearing();
            page.Parent = null;
            return Task.CompletedTask;
        }
    }
}
