/*
 * Filters a list of videos by a search term and exposes the matches for binding. Setting
 * SearchText runs SearchVideos. With a non-empty term and a non-empty list, it refills
 * FilteredVideos in place with case-insensitive matches on each video's desc. For an empty term or
 * an empty list, it replaces FilteredVideos with a new collection holding every video. Both Videos
 * and FilteredVideos must be non-null before SearchText is set.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Runtime.CompilerServices;
using Almetec.Models;

namespace Almetec.ViewModels
{
    public class SearchViewModel : ViewModelBase
    {
        /// <summary>
        /// Comes from ClientConfiguration and is separate from the schoolName property below, which
        /// has its own backing field.
        /// </summary>
        public string SchoolName => ClientConfiguration.SchoolName;
        private List<Video> _video;
        private ObservableCollection<Video> _filteredVedios;

        private string _schoolName;
        public List<Video> Videos
        {
            get { return _video; }
            set
            {
                SetProperty(ref _video, value);
            }
        }

        public ObservableCollection<Video> FilteredVideos
        {
            get
            {
                return _filteredVedios;
            }
            set
            {
                SetProperty(ref _filteredVedios, value);
            }
        }

        public string schoolName
        {
            get { return _schoolName; }
            set
            {
                SetProperty(ref _schoolName, value);
            }
        }
        private string _searchText;

        public string SearchText
        {
            get { return _searchText; }
            set
            {
                SetProperty(ref _searchText, value);
                SearchVideos();
            }
        }
        private void SearchVideos()
        {
            if (!string.IsNullOrEmpty(_searchText) && Videos.Count > 0)
            {
                if (SearchText.Length > 0)
                {
                    // For example, the term "Kick" matches a desc of "front kick drill", since
                    // both sides are lowercased before the substring test.
                    var matching = Videos.Where(g => g.desc.ToLower().Contains(_searchText.ToLower())).ToList();

                    // Matches go into the existing collection, so a bound list gets
                    // collection-change events rather than a property change.
                    FilteredVideos.Clear();

                    foreach (var item in matching)
                    {
                        FilteredVideos.Add(item);
                    }
                    return;


                }
                else
                {
                    FilteredVideos.Clear();

                    FilteredVideos = new ObservableCollection<Video>(Videos.ToList().AsEnumerable());
                    return;
                }
            }

            FilteredVideos.Clear();

            FilteredVideos = new ObservableCollection<Video>(Videos.ToList().AsEnumerable());
        }
    }
}
