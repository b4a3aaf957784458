/*
 * Lists the menu's options; RootPage opens PRMenu for Home and Calculator.
 */
namespace GalreLia.Models
{
	public enum MenuType
	{
		Home,
		Calculator,
		MyCalculations,
		Contact,
		Help
	}
}
