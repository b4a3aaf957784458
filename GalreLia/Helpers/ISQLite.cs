namespace GalreLia.Helpers
{
	/// <summary>
	/// Each platform registers its own in DependencyService, opening the app's database file.
	/// </summary>
	public interface ISQLite
	{
		SQLite.SQLiteAsyncConnection GetConnection ();
	}
}
