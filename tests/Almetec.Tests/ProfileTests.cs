/*
 * Tests of family profiles: adding, refusing a duplicate name, editing a belt, uploading a
 * picture, deleting, and saving with no profile chosen. The helpers open the profile page from the
 * kids program's toolbar, fill the add or edit page and pick a belt through BeltsPage. Results are
 * checked in three places: the UserProfile string kept by PersistantData, the page's view model,
 * and the backend store or blob storage.
 */
using System.IO;
using System.Linq;
using Almetec.Backend;
using Almetec.Host;
using Almetec.Utilities;
using Almetec.ViewModels;
using Almetec.Views;
using Microsoft.WindowsAzure.Storage;
using Plugin.Media;
using Xamarin.Forms;
using Xunit;

namespace Almetec.Tests
{
    [Collection("app")]
    public class ProfileTests
    {
        private readonly AppFixture app;

        public ProfileTests(AppFixture app)
        {
            this.app = app;
        }


        /// <summary>
        /// Jane opens the kids program and then her profiles.
        /// </summary>
        private ProfilePage OpenProfiles()
        {
            // Starts from a new launch so that each test reads the profiles as the server holds
            // them.
            app.LaunchNew();
            Ui.LogIn("jane@example.com", "1234");
            var belts = Ui.OpenProgram(Ui.WaitForPrograms(), "Kids Program");
            ((IMenuItemController)belts.ToolbarItems.Single(t => t.Text == "Profile")).Activate();
            return Ui.WaitForPage<ProfilePage>();
        }

        /// <summary>
        /// Picks the belt from the belt chooser, which returns to the page that opened it.
        /// </summary>
        private static void ChooseBelt(Page page, string belt)
        {
            Ui.Press(page, "Belts");
            var chooser = Ui.WaitForPage<BeltsPage>();
            // The belt's index in the current data source's BeltItems is used as the child index
            // in the chooser's wrapLayout, so the tiles must be laid out in that same order.
            var index = DataAccess.SchoolsDataSource.Current.BeltItems.FindIndex(b => b.name == belt);
            Ui.Tap((View)chooser.FindByName<FlexLayout>("wrapLayout").Children[index]);
            // Returning to the page that opened the chooser shows that the pick was accepted.
            Assert.True(AndroidHost.WaitFor(() => Ui.Navigation.NavigationStack.Last() == page));
        }

        /// <summary>
        /// Always chooses Yellow Belt, then presses Add Profile. The add page is returned so that a
        /// caller can check whether it is still on top.
        /// </summary>
        private static ProfileAddPage AddProfile(ProfilePage profiles, string name, string login, string pin)
        {
            Ui.Tap(profiles.FindByName<Label>("profileAdd"));
            var add = Ui.WaitForPage<ProfileAddPage>();
            add.FindByName<Entry>("fullNameEntry").Text = name;
            add.FindByName<Entry>("loginIdEntry").Text = login;
            add.FindByName<Entry>("pinEntry").Text = pin;
            ChooseBelt(add, "Yellow Belt");
            Ui.Press(add, "Add Profile");
            return add;
        }

        private static ProfileEditPage EditProfile(ProfilePage profiles, string login)
        {
            Ui.Tap(profiles.FindByName<Label>("profileEdit"));
            var edit = Ui.WaitForPage<ProfileEditPage>();
            var picker = edit.FindByName<Picker>("picker");
            // The picker is chosen by the text of its items; a text that is not in the list gives
            // IndexOf -1 and selects nothing.
            picker.SelectedIndex = picker.Items.IndexOf(login);
            return edit;
        }

        [Fact]
        public void AddedProfileIsInTheProfileAndOnTheProfilePage()
        {
            var profiles = OpenProfiles();
            AddProfile(profiles, "Kim Doe", "kimd", "3333");

            Assert.True(AndroidHost.WaitFor(() => Ui.Navigation.NavigationStack.Last() == profiles));
            // The new profile takes the third slot, so its login is stored under loginind3 and its
            // belt under BeltRank3.
            Assert.Contains("loginind3=kimd", PersistantData.Current.UserProfile);
            var shown = ((ProfilePageViewModel)profiles.BindingContext).CurrentProfile;
            Assert.Equal("kimd", shown.loginind3);
            Assert.Equal("Yellow Belt", shown.BeltRank3);
            Assert.Contains("kimd", AndroidHost.VisibleTexts(profiles));
        }

        [Fact]
        public void DuplicateProfileNameIsRefused()
        {
            var profiles = OpenProfiles();
            var add = AddProfile(profiles, "Janie Doe", "janie", "9876");

            // The message stays up long enough to be read, and is then taken down.
            Assert.True(AndroidHost.WaitFor(() => Ui.Dialogs.IsLoading && Ui.Dialogs.LoadingTitle == "Duplicate Profile Name. Please try different name"));
            Assert.True(AndroidHost.WaitFor(() => !Ui.Dialogs.IsLoading));
            // A refused add leaves the add page on top.
            Assert.Same(add, Ui.Navigation.NavigationStack.Last());
        }

        [Fact]
        public void EditedBeltIsSaved()
        {
            var profiles = OpenProfiles();
            var edit = EditProfile(profiles, "janie");
            ChooseBelt(edit, "Orange Belt");
            // The chooser writes the belt name into the edit view model before Save is pressed.
            Assert.Equal("Orange Belt", ((ProfileEditPageViewModel)edit.BindingContext).BeltName);

            Ui.Press(edit, "Save");

            Assert.True(AndroidHost.WaitFor(() => Ui.Navigation.NavigationStack.Last() == profiles));
            Assert.Contains("beltrank1=Orange Belt", PersistantData.Current.UserProfile);
            // The server stores the rank as a number per program id; here program "501" must hold
            // 3 for Orange Belt.
            Assert.Equal(3, BackendServer.GetStore(app.Backend).FindFamilyProfile("janie").Profile.Ranks["501"]);
        }

        [Fact]
        public void UploadedPictureIsStoredAndBecomesTheAvatar()
        {
            var picture = Path.GetTempFileName();
            // The file is seven bytes long, so the stored blob's length of 7 shows that the whole
            // file was uploaded.
            File.WriteAllBytes(picture, new byte[] { 0x89, (byte)'P', (byte)'N', (byte)'G', 1, 2, 3 });
            var profiles = OpenProfiles();
            var edit = EditProfile(profiles, "johnd");
            // The media stub returns this path for the next photo pick.
            CrossMedia.Current.NextPickedPhotoPath = picture;

            Ui.Press(edit, "Upload picture");
            var viewModel = (ProfileEditPageViewModel)edit.BindingContext;
            Assert.True(AndroidHost.WaitFor(() => !string.IsNullOrEmpty(viewModel.ProfileUrl)));
            // A second pick that is cancelled keeps the uploaded picture.
            var firstPick = CrossMedia.Current.LastPickOptions;
            // A null path makes the next pick return no photo.
            CrossMedia.Current.NextPickedPhotoPath = null;
            Ui.Press(edit, "Upload picture");
            // A changed LastPickOptions shows that the second pick ran before Save is pressed.
            Assert.True(AndroidHost.WaitFor(() => CrossMedia.Current.LastPickOptions != firstPick));
            Ui.Press(edit, "Save");

            // The login johnd is the second slot, so the avatar URL is saved under avatarid2.
            Assert.True(AndroidHost.WaitFor(() => PersistantData.Current.UserProfile.Contains("avatarid2=" + viewModel.ProfileUrl)));
            // Fetches the blob from storage through the URL held by the view model, which also
            // shows that the URL resolves to a stored blob.
            var blob = CloudStorageAccount.Parse(ClientConfiguration.BlobStorageConnectionString).CreateCloudBlobClient()
                .GetBlobReferenceFromServerAsync(new System.Uri(viewModel.ProfileUrl)).Result;
            Assert.Equal(7, blob.Properties.Length);
        }

        [Fact]
        public void DeletedProfileIsGone()
        {
            var profiles = OpenProfiles();
            AddProfile(profiles, "Temp Doe", "tempd", "4444");
            Assert.True(AndroidHost.WaitFor(() => PersistantData.Current.UserProfile.Contains("tempd")));

            var edit = EditProfile(profiles, "tempd");
            Ui.Press(edit, "Delete");

            Assert.True(AndroidHost.WaitFor(() => !PersistantData.Current.UserProfile.Contains("tempd")));
            // After a delete, the lookup still returns an object, but its Profile is null.
            Assert.Null(BackendServer.GetStore(app.Backend).FindFamilyProfile("tempd").Profile);
        }

        [Fact]
        public void SavingWithNoProfileChosenAsksForOne()
        {
            var profiles = OpenProfiles();
            // The placeholder text is one of the picker's items, so selecting it leaves no real
            // profile chosen.
            var edit = EditProfile(profiles, "Tap to select a profile");

            Ui.Press(edit, "Save");

            Assert.True(AndroidHost.WaitFor(() => Ui.Dialogs.LoadingTitles.Contains("Select Profile")));
            // The prompt appears as a loading title and the edit page stays on top.
            Assert.Same(edit, Ui.Navigation.NavigationStack.Last());
        }
    }
}
