namespace Peldevio.ApplicationFramework.Interfaces
{
    /// <summary>
    /// Defines the possibility for a component to turn off
    /// serialization of data bindings. A component might have
    /// its data bindings created dynamically at runtime.
    /// </summary>
    public interface ISupportDataBindingSerialization
    {
        /// <summary>
        /// When false, data bindings are not serialized because they are built at runtime.
        /// </summary>
        bool SerializeDataBindings { get; }
    }
}
