namespace Peldevio.ApplicationFramework.Interfaces
{
    
    /// <summary>
    /// The interface indicates that the component supports the
    /// ApplyResource method on strings.
    /// </summary>
    public interface ISupportApplyResource
    {
        // All components that implement this interface that allows
        // strings to be instantiated with a resource expression
        // should support the ApplyResource method. Also, they can
        // mark their properties with the ApplyResourcePropertyAttribute
        // if the deserialization is performed through a REDesigner.

        void ApplyResources();
    }
}
