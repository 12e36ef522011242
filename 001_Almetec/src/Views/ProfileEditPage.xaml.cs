using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Acr.UserDialogs;
using Almetec.ViewModels;
using Almetec.DataAccess;
using Almetec.Utilities;
using Microsoft.WindowsAzure.Storage;
using Microsoft.WindowsAzure.Storage.Blob;
using Plugin.Media;
using Plugin.Media.Abstractions;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Almetec.Dependency;
using Xamarin.Forms.PlatformConfiguration;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;

namespace Almetec.Views
{
    public partial class ProfileEditPage : ContentPage
    {
        private byte[] imageArray;
        public string azure_url;
        public string filename;
        public string image_filename;
        CloudBlockBlob block_blob;
        CloudBlobContainer azure_container;
        CloudStorageAccount azure_storage;
        CloudBlobClient azure_client;
        public MediaFile imageFile;

        protected override void OnAppearing()
        {
            base.OnAppearing();
            App.CurrentPageName = "profileeditpage";
            if (Navigation.NavigationStack.Count > 0) { DependencyService.Get<IAnalyticsService>().TrackPageView(Navigation.NavigationStack.Last()?.Title); }
        }
        async void PickPhotoAsync()
        {
            try
            {
                if (!CrossMedia.Current.IsPickPhotoSupported)
                {
                    await DisplayAlert("Photos Not Supported", ":( Permission not granted to photos.", "OK");
                    return;
                }
                else
                {
                    imageFile = await CrossMedia.Current.PickPhotoAsync(new PickMediaOptions
                    {
                        PhotoSize = PhotoSize.Medium,
                        SaveMetaData = false,
                        CompressionQuality = 50
                    });

                    if (imageFile == null)
                    {
                        return;
                    }
                    // The picture uploaded by an earlier pick is deleted only once a new one is
                    // picked, so a cancelled pick keeps the image that ProfileUrl names.
                    if (block_blob != null)
                    {
                        block_blob = azure_container.GetBlockBlobReference(image_filename);
                        if (block_blob != null)
                            await block_blob.DeleteAsync();
                    }
                    using (MemoryStream ms = new MemoryStream())
                    {
                        using (var stream = imageFile.GetStream())
                            stream.CopyTo(ms);
                        this.imageArray = ms.ToArray();
                    }
                    image.IsVisible = true;
                    staticImage.IsVisible = false;
                    image.Source = ImageSource.FromStream(() =>
                    {
                        return new MemoryStream(imageArray);
                    });
                    UserDialogs.Instance.ShowLoading("Uploading picture...");
                    azure_url = await UploadMediaToBlob(this.imageArray);
                    (BindingContext as ProfileEditPageViewModel).ProfileUrl = this.azure_url;
                    UserDialogs.Instance.HideLoading();

                }
            }
            catch(Exception oEx)
			{
                UserDialogs.Instance.HideLoading();
            }
        }
        async Task<string> UploadMediaToBlob(byte[] data_array)
        {
            string azure_url;
            string azure_storage_ConnectionString = ClientConfiguration.BlobStorageConnectionString;
            string azure_container_name = "almetec";

            if (data_array != null && data_array.Length > 0)
            {
                try
                {
                    azure_storage = CloudStorageAccount.Parse(azure_storage_ConnectionString);
                    azure_client = azure_storage.CreateCloudBlobClient();
                    azure_container = azure_client.GetContainerReference(azure_container_name);

                    filename = DateTime.UtcNow.Ticks.ToString() + ".jpg";
                    image_filename = filename;
                    block_blob = azure_container.GetBlockBlobReference(filename);
                    using (MemoryStream stream = new MemoryStream(data_array, false))
                    {
                        await block_blob.UploadFromStreamAsync(stream);
                    }
                    azure_url = block_blob.Uri.AbsoluteUri;
                    return azure_url;
                }
                catch (Exception oEx)
                {
                    await DisplayAlert("Error Occured", "Please try again", "OK");
                }
            }
            return null;
        }

        async void DeleteClicked(object sender, EventArgs e)
        {
            if (picker.SelectedIndex != 0)
            {
                UserDialogs.Instance.ShowLoading("Deleting profile", MaskType.Clear);
                var result = await (BindingContext as ProfileEditPageViewModel).DeleteProfileAsync();
                UserDialogs.Instance.HideLoading();
                if (result)
                {
                    UserDialogs.Instance.ShowLoading("Profile deleted successfully", MaskType.Clear);
                    Device.BeginInvokeOnMainThread(async () =>
                    {
                        await Navigation.PopAsync();
                    });
                }
                else
                {
                    UserDialogs.Instance.ShowLoading("Fail to delete Profile. Please try again later", MaskType.Clear);
                }
                await Task.Delay(1000);
                UserDialogs.Instance.HideLoading();
            }
            else
            {
                UserDialogs.Instance.ShowLoading("Select Profile", MaskType.Clear);
                await Task.Delay(1000);
                UserDialogs.Instance.HideLoading();
            }
        }

        private void ProfileSelected(object sender, EventArgs e)
        {
            var profile = (BindingContext as ProfileEditPageViewModel).CurrentProfile;
            var profileName = picker.Items[(sender as Xamarin.Forms.Picker).SelectedIndex];

            if (!string.IsNullOrEmpty(profile.loginind1) && profileName.Equals(profile.loginind1))
            {
                int item1 = 0;
                if (profile.AvatarId1.StartsWith("http"))
                {
                    (BindingContext as ProfileEditPageViewModel).ProfileUrl = profile.AvatarId1;
                    image.IsVisible = true;
                    staticImage.IsVisible = false;
                }
                else
                {
                    int.TryParse(profile.AvatarId1, out item1);
                    (BindingContext as ProfileEditPageViewModel).CurrentIcon = item1;
                    staticImage.IsVisible = true;
                    image.IsVisible = false;
                }
                if (!string.IsNullOrEmpty(profile.AdultOrKid1))
                {
                    (BindingContext as ProfileEditPageViewModel).IsAdult = profile.AdultOrKid1.Trim().ToLower().Equals("a") ? true : false;
                }
                (BindingContext as ProfileEditPageViewModel).FullName = profile.FirstName1 + " " + profile.LastName1;

                if (profile.BeltRank1 != null)
                {
                    var beltItem = SingletonBase<SchoolsDataSource>.Current.BeltItems.FirstOrDefault(g => g.name.Equals(profile.BeltRank1));
                    if (beltItem != null)
                    {
                        (BindingContext as ProfileEditPageViewModel).SelectedBeltIcon = beltItem.icon;
                        (BindingContext as ProfileEditPageViewModel).BeltName = beltItem.name;
                    }
                }
                (BindingContext as ProfileEditPageViewModel).PinCode = profile.PIN1;
                (BindingContext as ProfileEditPageViewModel).LoginId = profile.loginind1;
            }
            if (!string.IsNullOrEmpty(profile.loginind2) && profileName.Equals(profile.loginind2))
            {
                int item2 = 0;
                int.TryParse(profile.AvatarId2, out item2);
                if (profile.AvatarId2.StartsWith("https"))
                {
                    (BindingContext as ProfileEditPageViewModel).ProfileUrl = profile.AvatarId2;
                    image.IsVisible = true;
                    staticImage.IsVisible = false;
                }
                else
                {
                    (BindingContext as ProfileEditPageViewModel).CurrentIcon = item2;
                    image.IsVisible = false;
                    staticImage.IsVisible = true;
                }
                if (!string.IsNullOrEmpty(profile.AdultOrKid2))
                {
                    (BindingContext as ProfileEditPageViewModel).IsAdult = profile.AdultOrKid2.Trim().ToLower().Equals("a") ? true : false;
                }
                (BindingContext as ProfileEditPageViewModel).FullName = profile.FirstName2 + " " + profile.LastName2;

                if (profile.BeltRank2 != null)
                {
                    var beltItem = SingletonBase<SchoolsDataSource>.Current.BeltItems.FirstOrDefault(g => g.name.Equals(profile.BeltRank2));
                    if (beltItem != null)
                    {
                        (BindingContext as ProfileEditPageViewModel).SelectedBeltIcon = beltItem.icon;
                        (BindingContext as ProfileEditPageViewModel).BeltName = beltItem.name;
                    }
                }
                (BindingContext as ProfileEditPageViewModel).PinCode = profile.PIN2;
                (BindingContext as ProfileEditPageViewModel).LoginId = profile.loginind2;
            }
            if (!string.IsNullOrEmpty(profile.loginind3) && profileName.Equals(profile.loginind3))
            {
                int item3 = 0;
                int.TryParse(profile.AvatarId3, out item3);
                if (profile.AvatarId3.StartsWith("https"))
                {
                    (BindingContext as ProfileEditPageViewModel).ProfileUrl = profile.AvatarId3;
                    image.IsVisible = true;
                    staticImage.IsVisible = false;
                }
                else
                {
                    (BindingContext as ProfileEditPageViewModel).CurrentIcon = item3;
                    image.IsVisible = false;
                    staticImage.IsVisible = true;
                }
                if (!string.IsNullOrEmpty(profile.AdultOrKid3))
                {
                    (BindingContext as ProfileEditPageViewModel).IsAdult = profile.AdultOrKid3.Trim().ToLower().Equals("a") ? true : false;
                }
                (BindingContext as ProfileEditPageViewModel).FullName = profile.FirstName3 + " " + profile.LastName3;

                if (profile.BeltRank3 != null)
                {
                    var beltItem = SingletonBase<SchoolsDataSource>.Current.BeltItems.FirstOrDefault(g => g.name.Equals(profile.BeltRank3));
                    if (beltItem != null)
                    {
                        (BindingContext as ProfileEditPageViewModel).SelectedBeltIcon = beltItem.icon;
                        (BindingContext as ProfileEditPageViewModel).BeltName = beltItem.name;
                    }
                }
                (BindingContext as ProfileEditPageViewModel).PinCode = profile.PIN3;
                (BindingContext as ProfileEditPageViewModel).LoginId = profile.loginind3;
            }
            if (!string.IsNullOrEmpty(profile.loginind4) && profileName.Equals(profile.loginind4))
            {
                int item4 = 0;
                int.TryParse(profile.AvatarId4, out item4);
                if (profile.AvatarId4.StartsWith("https"))
                {
                    (BindingContext as ProfileEditPageViewModel).ProfileUrl = profile.AvatarId4;
                    image.IsVisible = true;
                    staticImage.IsVisible = false;
                }
                else
                {
                    (BindingContext as ProfileEditPageViewModel).CurrentIcon = item4;
                    image.IsVisible = false;
                    staticImage.IsVisible = true;
                }
                if (!string.IsNullOrEmpty(profile.AdultOrKid4))
                {
                    (BindingContext as ProfileEditPageViewModel).IsAdult = profile.AdultOrKid4.Trim().ToLower().Equals("a") ? true : false;
                }
                (BindingContext as ProfileEditPageViewModel).FullName = profile.FirstName4 + " " + profile.LastName4;

                if (profile.BeltRank4 != null)
                {
                    var beltItem = SingletonBase<SchoolsDataSource>.Current.BeltItems.FirstOrDefault(g => g.name.Equals(profile.BeltRank4));
                    if (beltItem != null)
                    {
                        (BindingContext as ProfileEditPageViewModel).SelectedBeltIcon = beltItem.icon;
                        (BindingContext as ProfileEditPageViewModel).BeltName = beltItem.name;
                    }
                }
                (BindingContext as ProfileEditPageViewModel).PinCode = profile.PIN4;
                (BindingContext as ProfileEditPageViewModel).LoginId = profile.loginind4;
            }
            if (!string.IsNullOrEmpty(profile.loginind5) && profileName.Equals(profile.loginind5))
            {
                int item5 = 0;
                int.TryParse(profile.AvatarId5, out item5);


                if (profile.AvatarId5.StartsWith("https"))
                {
                    (BindingContext as ProfileEditPageViewModel).ProfileUrl = profile.AvatarId5;
                    image.IsVisible = true;
                    staticImage.IsVisible = false;
                }
                else
                {
                    (BindingContext as ProfileEditPageViewModel).CurrentIcon = item5;
                    image.IsVisible = false;
                    staticImage.IsVisible = true;
                }
                if (!string.IsNullOrEmpty(profile.AdultOrKid5))
                {
                    (BindingContext as ProfileEditPageViewModel).IsAdult = profile.AdultOrKid5.Trim().ToLower().Equals("a") ? true : false;
                }
                (BindingContext as ProfileEditPageViewModel).FullName = profile.FirstName5 + " " + profile.LastName5;

                if (profile.BeltRank5 != null)
                {
                    var beltItem = SingletonBase<SchoolsDataSource>.Current.BeltItems.FirstOrDefault(g => g.name.Equals(profile.BeltRank5));
                    if (beltItem != null)
                    {
                        (BindingContext as ProfileEditPageViewModel).SelectedBeltIcon = beltItem.icon;
                        (BindingContext as ProfileEditPageViewModel).BeltName = beltItem.name;
                    }
                }
                (BindingContext as ProfileEditPageViewModel).PinCode = profile.PIN5;
                (BindingContext as ProfileEditPageViewModel).LoginId = profile.loginind5;
            }
        }

        void AddPickerInfo()
        {
            if ((this.BindingContext as ProfileEditPageViewModel).CurrentProfile != null)
            {
                    var profileSource = (BindingContext as ProfileEditPageViewModel).CurrentProfile;
                    picker.TextColor = Color.Red;
                    picker.Items.Add("Tap to select a profile");
                if (!string.IsNullOrEmpty(profileSource.loginind1))
                    picker.Items.Add(profileSource.loginind1);
                if (!string.IsNullOrEmpty(profileSource.loginind2))
                    picker.Items.Add(profileSource.loginind2);
                if (!string.IsNullOrEmpty(profileSource.loginind3))
                    picker.Items.Add(profileSource.loginind3);
                if (!string.IsNullOrEmpty(profileSource.loginind4))
                    picker.Items.Add(profileSource.loginind4);
                if (!string.IsNullOrEmpty(profileSource.loginind5))
                    picker.Items.Add(profileSource.loginind5);

                if (picker.Items.Count > 0)
                {
                    picker.SelectedIndex = 0;
                }
                picker.Unfocused += (sender, e) =>
                {
                    picker.TextColor = Color.Red;
                };

                picker.BackgroundColor = Color.Yellow;
            }
        }
        void AddForwardAndBackHandlers()
        {
            TapGestureRecognizer forwardClick = new TapGestureRecognizer();
            forwardClick.Tapped += (s, e) =>
            {
                if ((BindingContext as ProfileEditPageViewModel).CurrentIcon <= 16)
                {
                    (BindingContext as ProfileEditPageViewModel).CurrentIcon = (BindingContext as ProfileEditPageViewModel).CurrentIcon + 1;
                
                }
            };
            forwardImage.GestureRecognizers.Add(forwardClick);

            TapGestureRecognizer backClick = new TapGestureRecognizer();
            backClick.Tapped += (s, e) =>
            {
                if ((BindingContext as ProfileEditPageViewModel).CurrentIcon > 1)
                {
                    (BindingContext as ProfileEditPageViewModel).CurrentIcon = (BindingContext as ProfileEditPageViewModel).CurrentIcon - 1;

                }
            };
            backImage.GestureRecognizers.Add(backClick);
        }

        async void UploadpictureClicked(object sender, EventArgs e)
        {
            PickPhotoAsync();
        }

        async void OnBeltsKyuDanClicked(object sender, EventArgs e)
        {
            await Navigation.PushAsync(new BeltsPage(), App.IsAnimationEnabled);
        }

        private void BeltsPage_OnBeltSelected(ProfileDataSource sender, Models.Beltitem belt)
        {
            if (belt != null)
            {
                (BindingContext as ProfileEditPageViewModel).SelectedBeltIcon = belt.icon;
                (BindingContext as ProfileEditPageViewModel).BeltName = belt.name;
            }
        }

        Stream ReturnStream()
        {
            return new MemoryStream(imageArray);
        }

        public ProfileEditPage(Profile profile)
        {
            BindingContext = new ProfileEditPageViewModel { CurrentProfile = profile };
            InitializeComponent();
#if __IOS__
			On<iOS>().SetUseSafeArea(true);
#endif

            beltsButton.Text = "Belts";
            picker.SelectedIndexChanged += ProfileSelected;
            AddPickerInfo();
            AddForwardAndBackHandlers();

            MessagingCenter.Subscribe<ProfileDataSource, Almetec.Models.Beltitem>(this, "SelectedBelt", (sender, args) =>
            {
                if (args != null)
                {
                    (BindingContext as ProfileEditPageViewModel).SelectedBeltIcon = args.icon;
                    (BindingContext as ProfileEditPageViewModel).BeltName = args.name;
                }
            });
        }

        async void Close_Clicked(object sender, EventArgs e)
        {
            if (picker.SelectedIndex != 0)
            {
                UserDialogs.Instance.ShowLoading("Saving profile", MaskType.Clear);
                var result = await (BindingContext as ProfileEditPageViewModel).UpdateProfileImageAsync();
                UserDialogs.Instance.HideLoading();
                if (result)
                {
                    UserDialogs.Instance.ShowLoading("Profile Saved successfully", MaskType.Clear);
                    Device.BeginInvokeOnMainThread(async () =>
                    {
                        await Navigation.PopAsync();
                    });
                }
                else
                {
                    UserDialogs.Instance.ShowLoading("Duplicate Profile Name. Please try different profile name", MaskType.Clear);
                }
                UserDialogs.Instance.HideLoading();
            }
            else
            {
                UserDialogs.Instance.ShowLoading("Select Profile", MaskType.Clear);
                await Task.Delay(1000);
                UserDialogs.Instance.HideLoading();
            }

        }
    }
}
