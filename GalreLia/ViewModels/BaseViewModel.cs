using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace GalreLia.ViewModels
{
	public class BaseViewModel : INotifyPropertyChanged
	{
		string _title;

		public event PropertyChangedEventHandler PropertyChanged;

		public string Title {
			get { return _title; }
			set { SetObservableProperty (ref _title, value); }
		}

		/// <summary>
		/// Stores the value and raises PropertyChanged for the calling property when it changed.
		/// </summary>
		protected void SetObservableProperty<T> (ref T field, T value, [CallerMemberName] string propertyName = "")
		{
			if (EqualityComparer<T>.Default.Equals (field, value))
				return;
			field = value;
			PropertyChanged?.Invoke (this, new PropertyChangedEventArgs (propertyName));
		}
	}
}
