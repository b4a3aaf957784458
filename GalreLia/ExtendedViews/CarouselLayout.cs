using System;
using System.Collections;
using System.Linq;
using Xamarin.Forms;

namespace GalreLia.ExtendedViews
{
	/// <summary>
	/// A horizontal paging view: one page per item of ItemsSource, built from ItemTemplate and as
	/// wide as the carousel. SelectedItem follows the page scrolled to, and setting it scrolls to
	/// that item's page.
	/// </summary>
	public class CarouselLayout : ScrollView
	{
		public enum IndicatorStyleEnum
		{
			Dots
		}

		readonly StackLayout _stack;

		public CarouselLayout ()
		{
			Orientation = ScrollOrientation.Horizontal;
			_stack = new StackLayout {
				Orientation = StackOrientation.Horizontal,
				Spacing = 0
			};
			Content = _stack;
			Scrolled += (sender, e) => UpdateSelectedItem ();
			SizeChanged += (sender, e) => {
				foreach (var page in _stack.Children)
					page.WidthRequest = Width;
				ScrollToSelectedItem ();
			};
		}

		public IndicatorStyleEnum IndicatorStyle { get; set; }

		public DataTemplate ItemTemplate { get; set; }

		public static readonly BindableProperty ItemsSourceProperty =
			BindableProperty.Create (nameof (ItemsSource), typeof (IEnumerable), typeof (CarouselLayout), null,
				propertyChanged: (bindable, oldValue, newValue) => ((CarouselLayout) bindable).CreatePages ());

		public IEnumerable ItemsSource {
			get { return (IEnumerable) GetValue (ItemsSourceProperty); }
			set { SetValue (ItemsSourceProperty, value); }
		}

		public static readonly BindableProperty SelectedItemProperty =
			BindableProperty.Create (nameof (SelectedItem), typeof (object), typeof (CarouselLayout), null, BindingMode.TwoWay,
				propertyChanged: (bindable, oldValue, newValue) => ((CarouselLayout) bindable).ScrollToSelectedItem ());

		public object SelectedItem {
			get { return GetValue (SelectedItemProperty); }
			set { SetValue (SelectedItemProperty, value); }
		}

		/// <summary>
		/// The index of the page shown, or -1 when there is none.
		/// </summary>
		public int SelectedIndex {
			get { return ItemsSource == null ? -1 : ItemsSource.Cast<object> ().ToList ().IndexOf (SelectedItem); }
		}

		void CreatePages ()
		{
			_stack.Children.Clear ();
			if (ItemsSource == null)
				return;
			foreach (var item in ItemsSource) {
				var page = (View) ItemTemplate.CreateContent ();
				page.BindingContext = item;
				page.WidthRequest = Width;
				_stack.Children.Add (page);
			}
		}

		void UpdateSelectedItem ()
		{
			if (Width <= 0 || ItemsSource == null)
				return;
			var items = ItemsSource.Cast<object> ().ToList ();
			var index = (int) Math.Round (ScrollX / Width);
			if (index >= 0 && index < items.Count)
				SelectedItem = items [index];
		}

		void ScrollToSelectedItem ()
		{
			if (SelectedIndex < 0 || Width <= 0 || SelectedIndex == (int) Math.Round (ScrollX / Width))
				return;
			// Scrolling is left to the platform; nothing waits for it to finish.
			ScrollToAsync (SelectedIndex * Width, 0, true);
		}
	}
}
