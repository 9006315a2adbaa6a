namespace Peldevio.ApplicationFramework.Interfaces
{
    /// <summary>
    /// This interface is used by the framework to detect when the language settings have is changed.
    /// </summary>
    public interface ISupportMultiLanguage
    {
        /// <summary>
        /// Called when the language changes so that texts are reloaded.
        /// </summary>
        void ApplyLanguage();
    }
}
