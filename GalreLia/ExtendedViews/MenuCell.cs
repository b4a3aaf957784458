/*
 * An ImageCell that adds a settable IsSelected flag and nothing else.
 */
using Xamarin.Forms;

namespace GalreLia.ExtendedViews
{
	public class MenuCell : ImageCell
	{
		public bool IsSelected { get; set; }
	}
}
