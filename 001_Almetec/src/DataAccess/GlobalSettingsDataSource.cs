using Almetec.Models;
using Almetec.Utilities;

namespace Almetec.DataAccess
{
   /// <summary>
   /// Holds settings for the selected profile in one shared instance; plain properties with no
   /// validation, so whoever sets them keeps them consistent.
   /// </summary>
   public class GlobalSettingsDataSource: SingletonBase<GlobalSettingsDataSource>
    {
        /// <summary>
        /// Gets or sets the UserProfileId.
        /// </summary>
        /// <value>The user profile identifier.</value>
        public int UserProfileId { get; set; }

        /// <summary>
        /// Gets or sets the UserEmail.
        /// </summary>
        /// <value>The name of the user.</value>
        public string UserEmail { get; set; }
        /// <summary>
        /// Gets or sets the current UserProfile.
        /// </summary>
        /// <value>The current user profile.</value>
        public string UserProfile { get; set; }
        /// <summary>
        /// Gets or sets the SelectedProfile.
        /// </summary>
        /// <value>The current sel profile.</value>
        public string SelectedProfile { get; set; }
        /// <summary>
        /// Gets or sets the SelectedAdultOrKid.
        /// </summary>
        public string SelectedAdultOrKid { get; set; }
        /// <summary>
        /// Gets or sets the SelectedProfileImageId.
        /// </summary>
        public string SelectedProfileImageId { get; set; }
        /// <summary>
        /// Gets or sets the ProfileCount.
        /// </summary>
        public int ProfileCount { get; set; }
        /// <summary>
        /// Gets or sets the SelectedProfileRankName.
        /// </summary>
        public string SelectedProfileRankName { get; set; }
    }
}
