/*
 * Declares a settable image source string for whatever implements it.
 */
namespace GalreLia.Interfaces
{
	public interface ITabProvider
	{
		string ImageSource { get; set; }
	}
}
