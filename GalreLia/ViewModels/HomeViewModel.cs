/*
 * Supplies the menu title and four menu entries (calculator, saved calculations, contact and
 * help), each with an icon name and white text, in a collection the menu can bind to.
 */
using System.Collections.ObjectModel;
using GalreLia.Models;
using Xamarin.Forms;

namespace GalreLia.ViewModels
{
	public class HomeViewModel: BaseViewModel
	{
		public ObservableCollection<PRMenuItem> MenuItems { get; set; }

		public HomeViewModel ()
		{
			Title = "OPCIONES";
			// One color shared by every entry so all menu labels match.
			var colorText = Color.White;
			
			MenuItems = new ObservableCollection<PRMenuItem>();
			MenuItems.Add(new PRMenuItem{Title = "Calculadora", MenuType = MenuType.Calculator, Icon = "ic_calc", TextColor = colorText});
			MenuItems.Add(new PRMenuItem{Title = "Mis Cálculos", MenuType = MenuType.MyCalculations, Icon = "ic_viewlist", TextColor = colorText});
			MenuItems.Add(new PRMenuItem{Title = "Contacto", MenuType = MenuType.Contact, Icon = "ic_contact", TextColor = colorText});
			MenuItems.Add(new PRMenuItem{Title = "Ayuda", MenuType = MenuType.Help, Icon = "ic_help", TextColor = colorText});
		}
	}
}
