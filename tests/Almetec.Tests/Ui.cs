using System.Collections.ObjectModel;
using System.Linq;
using Acr.UserDialogs;
using Almetec.Host;
using Almetec.Models;
using Almetec.Pages.Authentication;
using Almetec.ViewModels;
using Almetec.Views;
using Xamarin.Forms;
using Xunit;

namespace Almetec.Tests
{
    /// <summary>
    /// What a user does on the screen, done through the pages' own controls.
    /// </summary>
    public static class Ui
    {
        public static UserDialogsImpl Dialogs => (UserDialogsImpl)UserDialogs.Instance;

        public static INavigation Navigation => Application.Current.MainPage.Navigation;

        public static LoginPage LogIn(string user, string pin)
        {
            var login = Assert.IsType<LoginPage>(AndroidHost.CurrentPage);
            login.FindByName<Entry>("userName").Text = user;
            login.FindByName<Entry>("password").Text = pin;
            login.FindByName<Button>("loginButton").SendClicked();
            return login;
        }

        /// <summary>
        /// Waits for a page of this type on top of the navigation stack (modal pages aside).
        /// </summary>
        public static T WaitForPage<T>() where T : Page
        {
            Assert.True(AndroidHost.WaitFor(() => Navigation.NavigationStack.LastOrDefault() is T), "no " + typeof(T).Name);
            return (T)Navigation.NavigationStack.Last();
        }

        /// <summary>
        /// The program list once it is filled; a single program opens at once over it.
        /// </summary>
        public static AppHomePage WaitForPrograms()
        {
            Assert.True(AndroidHost.WaitFor(() => Navigation.NavigationStack.OfType<AppHomePage>().Any(home =>
                home.FindByName<ListView>("appListView").ItemsSource?.Cast<object>().Any() == true)), "no program list");
            return Navigation.NavigationStack.OfType<AppHomePage>().Last();
        }

        /// <summary>
        /// Taps the program; the first-launch tour, if it shows, is closed unless asked to stay.
        /// </summary>
        public static BeltsListPage OpenProgram(AppHomePage home, string name, bool keepTour = false)
        {
            return OpenProgram<BeltsListPage>(home, name, keepTour);
        }

        /// <summary>
        /// The same, for a program that lands on another page than its belts.
        /// </summary>
        public static T OpenProgram<T>(AppHomePage home, string name, bool keepTour = false) where T : Page
        {
            var list = home.FindByName<ListView>("appListView");
            TapRow(list, list.ItemsSource.Cast<AllSchoolsSchool>().Single(p => p.AppName == name));
            var landing = WaitForPage<T>();
            if (!keepTour)
                CloseModals();
            return landing;
        }

        /// <summary>
        /// The belts the list shows, once they have loaded.
        /// </summary>
        public static ObservableCollection<Beltitem> Belts(BeltsListPage page)
        {
            var viewModel = (BeltsListPageViewModel)page.BindingContext;
            Assert.True(AndroidHost.WaitFor(() => viewModel.Belts != null));
            return viewModel.Belts;
        }

        /// <summary>
        /// Presses the button showing this text on the page.
        /// </summary>
        public static void Press(Element page, string text)
        {
            Assert.True(Find(page, text), "no button " + text);
        }

        private static bool Find(Element element, string text)
        {
            if (element is Button button && button.Text == text)
            {
                button.SendClicked();
                return true;
            }
            return ((IElementController)element).LogicalChildren.ToList().Any(child => Find(child, text));
        }

        /// <summary>
        /// "Continue as guest" on the login page: the one free program opens at once, with its tour
        /// closed.
        /// </summary>
        public static BeltsListPage ContinueAsGuest()
        {
            AndroidHost.CurrentPage.FindByName<Button>("guestButton").SendClicked();
            var belts = WaitForPage<BeltsListPage>();
            CloseModals();
            return belts;
        }

        /// <summary>
        /// Skips the details form that an account without a name or phone is asked to fill in.
        /// </summary>
        public static void SkipDetailsForm()
        {
            Assert.True(AndroidHost.WaitFor(() => Navigation.ModalStack.LastOrDefault() is UpdateInfo));
            Press(Navigation.ModalStack.Last(), "Skip");
        }

        /// <summary>
        /// Presses the button in the row of this item, in the cell that the list holds for it, as
        /// its renderer gets it.
        /// </summary>
        public static void PressInRow(ListView list, object item)
        {
            var index = list.ItemsSource.Cast<object>().ToList().IndexOf(item);
            var cell = (ViewCell)((ITemplatedItemsView<Cell>)list).TemplatedItems[index];
            ((Button)cell.View).SendClicked();
        }

        /// <summary>
        /// A tap on a view that reacts to taps.
        /// </summary>
        public static void Tap(View view)
        {
            ((TapGestureRecognizer)view.GestureRecognizers.First()).SendTapped(view);
        }

        public static void TapMenuTile(Page page, string tile)
        {
            var menu = page.FindByName<Grid>("thimbNavGridView").Children.OfType<BottomBar>().Single().FindByName<ListView>("thumbNavListView");
            TapRow(menu, menu.ItemsSource.Cast<ThumbNav>().Single(t => t.Name == tile));
        }

        public static void CloseModals()
        {
            while (Navigation.ModalStack.Count > 0)
                Navigation.PopModalAsync().Wait();
        }

        /// <summary>
        /// A tap on the row showing this item, as the list's renderer reports it.
        /// </summary>
        public static void TapRow(ListView list, object item)
        {
            list.NotifyRowTapped(list.ItemsSource.Cast<object>().ToList().IndexOf(item));
        }
    }
}
