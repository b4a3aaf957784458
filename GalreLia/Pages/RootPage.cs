/*
 * Builds the app's root page. The menu pane lists HomeViewModel's menu items, and the detail pane
 * starts on PRMenu inside a CustomNavigationPage. Choosing an item replaces the whole detail with
 * a new navigation page for that item's page, then closes the menu.
 */
using GalreLia.ExtendedViews;
using GalreLia.Models;
using GalreLia.ViewModels;
using Xamarin.Forms;

namespace GalreLia.Pages
{
	/// <summary>
	/// The app's main page: the options menu over the page chosen in it, the calculator first.
	/// </summary>
	public class RootPage : MasterDetailPage
	{
		public RootPage ()
		{
			var viewModel = new HomeViewModel ();

			// Each cell binds its text, icon and text colour to the menu item's own properties.
			var menuCell = new DataTemplate (typeof (MenuCell));
			menuCell.SetBinding (TextCell.TextProperty, nameof (PRMenuItem.Title));
			menuCell.SetBinding (ImageCell.ImageSourceProperty, nameof (PRMenuItem.Icon));
			menuCell.SetBinding (TextCell.TextColorProperty, nameof (PRMenuItem.TextColor));

			var menu = new CustomListView {
				ItemsSource = viewModel.MenuItems,
				ItemTemplate = menuCell
			};
			menu.ItemSelected += (sender, e) => {
				var item = e.SelectedItem as PRMenuItem;
				if (item == null)
					return;
				NavigateTo (item.MenuType);
				// Clearing the selection lets the same item be chosen again. It also raises
				// ItemSelected with null, which the null check above ignores.
				menu.SelectedItem = null;
			};

			Master = new ContentPage {
				Title = viewModel.Title,
				BackgroundColor = Color.FromHex ("#1A3A5C"),
				Content = new StackLayout {
					Children = {
						new Label { Text = viewModel.Title, TextColor = Color.White, Margin = new Thickness (15) },
						menu
					}
				}
			};
			Detail = new CustomNavigationPage (new PRMenu ());
		}

		void NavigateTo (MenuType menuType)
		{
			Page page;
			switch (menuType) {
			case MenuType.MyCalculations:
				page = new MyCalculations ();
				break;
			case MenuType.Contact:
				page = new Contacto ();
				break;
			case MenuType.Help:
				page = new help ();
				break;
			default:
				page = new PRMenu ();
				break;
			}
			// A new navigation page is built each time, so any pages pushed on the previous detail
			// are dropped.
			Detail = new CustomNavigationPage (page);
			IsPresented = false;
		}
	}
}
