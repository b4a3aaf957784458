namespace GalreLia.Interfaces
{
	public enum MaskType
	{
		Black
	}

	/// <summary>
	/// Progress and toast messages; each platform registers its own in DependencyService.
	/// </summary>
	public interface IHUD
	{
		void Show (string message, MaskType maskType);
		void Dismiss ();
		void ShowToast (string message, bool showToastCentered, int timeoutMs);
	}
}
