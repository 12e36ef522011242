/*
 * Prefills first name, last name and phone from the passed record, then either sends the edited
 * values with the stored user id to the login data source and closes the modal, or closes it
 * unchanged.
 */
using Almetec.Utilities;
using Almetec.Models;
using System;
using Xamarin.Forms.Xaml;
using Xamarin.Forms;
namespace Almetec.Pages.Authentication
{
	public partial class UpdateInfo : ContentPage
	{
		public UpdateInfo(SchoolsRoot allSchools)
		{
			InitializeComponent();
			txtFirst.Text = allSchools.AllSchools.First;
			txtLast.Text = allSchools.AllSchools.Last;
			txtPhone.Text = allSchools.AllSchools.Phone;
		}
		async void OnSaveClicked(object sender, EventArgs e)
		{
			// The close call runs only after the update call completes.
			await LoginDataSource.Current.UpdateUserAsync(PersistantData.Current.UserAccount.Properties["user_id"], txtFirst.Text, txtLast.Text, txtPhone.Text);
			Navigation.PopModalAsync();
		}

		async void OnSkipClicked(object sender, EventArgs e)
		{
			Navigation.PopModalAsync();
		}
    }
}
