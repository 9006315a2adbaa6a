/*
 * Hands out an object serializer directly, or the factory that creates one.
 */
namespace Peldevio.ApplicationFramework.Interfaces
{
	public  interface IObjectSerializationService
	{
		IObjectSerializer GetObjectSerializer();
		IObjectSerializerFactory GetObjectSerilizationFactory();
	}
}
