/*
 * Plain data for one menu entry; the constructor defaults it to the Home type with an empty
 * subtitle and icon.
 */
using Xamarin.Forms;

namespace GalreLia.Models
{
	public class PRMenuItem
	{
		public PRMenuItem()
		{
			MenuType = MenuType.Home;
			SubTitle = Icon = string.Empty;
			Id = 0;
		}
		public int Id { get; set; }
		public string Title { get; set; }
		public string SubTitle { get; set; }
		public string Icon { get; set; }
		public MenuType MenuType { get; set; }
		public Color TextColor { get; set; }
	}
}
