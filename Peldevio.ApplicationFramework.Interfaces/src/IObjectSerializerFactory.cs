/*
 * Creates IObjectSerializer instances on demand for callers that need a serializer.
 */
namespace Peldevio.ApplicationFramework.Interfaces
{
	public interface IObjectSerializerFactory 
	{
		IObjectSerializer CreateObjectSerializer();
	}
}
