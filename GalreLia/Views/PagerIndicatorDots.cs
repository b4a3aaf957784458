/*
 * Draws a row of round dots, one for each item, and fades every dot except the selected one.
 * Setting ItemsSource rebuilds the dots, and setting SelectedItem marks them again. DotSize and
 * DotColor are plain properties that are read only when the dots are built, so they must be set
 * before ItemsSource.
 */
using System.Collections;
using System.Linq;
using Xamarin.Forms;

namespace GalreLia.Views
{
	/// <summary>
	/// One dot per item of ItemsSource; the dot of SelectedItem is opaque, the others faded.
	/// </summary>
	public class PagerIndicatorDots : StackLayout
	{
		public PagerIndicatorDots ()
		{
			Orientation = StackOrientation.Horizontal;
			HorizontalOptions = LayoutOptions.Center;
			Spacing = 10;
		}

		public double DotSize { get; set; }

		public Color DotColor { get; set; }

		public static readonly BindableProperty ItemsSourceProperty =
			BindableProperty.Create (nameof (ItemsSource), typeof (IEnumerable), typeof (PagerIndicatorDots), null,
				propertyChanged: (bindable, oldValue, newValue) => ((PagerIndicatorDots) bindable).CreateDots ());

		public IEnumerable ItemsSource {
			get { return (IEnumerable) GetValue (ItemsSourceProperty); }
			set { SetValue (ItemsSourceProperty, value); }
		}

		public static readonly BindableProperty SelectedItemProperty =
			BindableProperty.Create (nameof (SelectedItem), typeof (object), typeof (PagerIndicatorDots), null,
				propertyChanged: (bindable, oldValue, newValue) => ((PagerIndicatorDots) bindable).SelectDot ());

		public object SelectedItem {
			get { return GetValue (SelectedItemProperty); }
			set { SetValue (SelectedItemProperty, value); }
		}

		void CreateDots ()
		{
			Children.Clear ();
			if (ItemsSource == null)
				return;
			foreach (var item in ItemsSource) {
				// A corner radius of half the size makes a circle: a DotSize of 8 gives a radius
				// of 4.
				Children.Add (new BoxView {
					WidthRequest = DotSize,
					HeightRequest = DotSize,
					CornerRadius = DotSize / 2,
					Color = DotColor,
					VerticalOptions = LayoutOptions.Center
				});
			}
			// SelectedItem may already be set before the items arrive, so the new dots are marked
			// at once.
			SelectDot ();
		}

		void SelectDot ()
		{
			if (ItemsSource == null)
				return;
			// IndexOf gives -1 when nothing is selected or the item is not in the list, and then
			// every dot fades to 0.3. With three items and the second one selected, the opacities
			// are 0.3, 1 and 0.3.
			var selectedIndex = ItemsSource.Cast<object> ().ToList ().IndexOf (SelectedItem);
			for (int i = 0; i < Children.Count; i++)
				Children [i].Opacity = i == selectedIndex ? 1 : 0.3;
		}
	}
}
