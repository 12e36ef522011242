/*
 * Gives every view model change notification through INotifyPropertyChanged and a shared
 * background fallback.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Almetec.Utilities;
using Almetec.BusinessLogic;

namespace Almetec.ViewModels
{
  public class ViewModelBase:INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged([CallerMemberName] string propName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propName));
        }
        /// <summary>
        /// Compares with object.Equals, so two nulls or equal values count as unchanged: nothing is
        /// stored or raised, and false is returned. CallerMemberName fills in the calling
        /// property's name.
        /// </summary>
        protected bool SetProperty<T>(ref T storage, T value,[CallerMemberName]string propertyName = null)
        {
            if (object.Equals(storage, value)) return false;
            storage = value;
            OnPropertyChanged(propertyName);
            return true;
        }

        /// <summary>
        /// Static, so every view model gets the same school background or, when that is empty, the
        /// fixed fallback image URL.
        /// </summary>
        public static string GetDefaultBackground
        {
            get
            {
                string bg = SingletonBase<SchoolBussinessLogic>.Current.SchoolBackgroundImage;
                if (!string.IsNullOrEmpty(bg))
                    return bg;
                else
                    return "https://storage.example/content/emptybackground.png";
            }
        }
    }
}
