/*
 * Round-trips objects through a file or a string, each Load method reading what its matching Save
 * wrote.
 */
namespace Peldevio.ApplicationFramework.Interfaces
{
	public interface IObjectSerializer
	{
		void SaveObjectToFile(object objectToSave, string fileName);
		object LoadObjectFromFile(string fileName);
		string SaveObjectToString(object objectToSave);
		object LoadObjectFromString(string objectString);
	}
}
