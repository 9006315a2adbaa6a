/*
 * Prints or saves the current screen according to the chosen action, directory and path.
 */
namespace Peldevio.ApplicationFramework.Interfaces
{
	public interface IPrintScreenService
	{
		/// <summary>
		/// The Action attribute publishes this method as a service action in the screen action
		/// group. It names, as an assembly-qualified string, the editor view model used to set its
		/// arguments.
		/// </summary>
		[Action(true, 
				Name = "PrintScreen",
				ActionName = "Print Screen",
				Image = "pack://application:,,,/ResourcesIde;component/Images/Actions/PrintScreen_32x32.png",
				GroupName = "ScreenActionGroup",
				EditorTypeName = "Peldevio.ApplicationFramework.Tools.Action.ActionEditors.ViewModels.PrintScreenViewModel, ToolsIde, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null",
				ReferenceType = ReferenceType.Service
		)]
		void PrintCurrentScreen(PrintScreenAction printScreenAction, FileDirectory fileDirectory, string path);
	}
}
