/*
 * Exposes closing the application as a service action that the Action attribute publishes under
 * the name CloseApplication.
 */
using System;
using System.Drawing;



namespace Peldevio.ApplicationFramework.Interfaces
{
    public interface IProjectService
    {
        [Action(
                Name = "CloseApplication",
                ActionName = "Close Application",
                Image = "pack://application:,,,/ResourcesIde;component/Images/Actions/CloseApplication.png",
                ReferenceType = ReferenceType.Service
        )]
        void Close();
    }
}
