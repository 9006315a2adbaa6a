/*
 * Declares a service that runs a given file path with an argument string.
 */
using Peldevio.ApplicationFramework.Attributes;

namespace Peldevio.ApplicationFramework.Interfaces
{
    public interface IRunService
    {
        /// <summary>
        /// The Action attribute exposes Run as a service-referenced action, naming its editor by
        /// assembly-qualified type name and its image by pack URI.
        /// </summary>
        [Action(
            Name = "Run",
            ActionName = "Run",
            EditorTypeName = "Peldevio.ApplicationFramework.Tools.Action.ActionEditors.ViewModels.RunViewModel, ToolsIde, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null",
            Image = "pack://application:,,,/ResourcesIde;component/Images/Actions/Run.png",
            ReferenceType = ReferenceType.Service)]
        void Run(string filePath, string arguments);
    }
}
