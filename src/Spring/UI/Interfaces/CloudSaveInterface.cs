/*
 * Defines a source that supplies the local save data as a string.
 */
namespace Spring.UI.Interfaces
{
	public interface CloudSaveInterface
	{
		string GetLocalSaveData ();
	}
}
