namespace FlexCel.Core
{
	/// <summary>
	/// Access to objects embedded in another object.
	/// </summary>
	public interface IEmbeddedObjects
	{
		/// <summary>
		/// ObjectCount is the number of objects the objectIndex members below address.
		/// </summary>
		int ObjectCount { get; }
		TShapeProperties GetObjectProperties(int objectIndex, bool GetShapeOptions);
		void SetObjectText(int objectIndex, string objectPath, TRichString text);
		void DeleteObject(int objectIndex);
	}
}
