/*
 * Declares showing a splash screen, updating its status text and closing it.
 */
namespace Peldevio.ApplicationFramework.Interfaces
{
    public interface ISplashService
    {
        void ShowSplashScreen();

        void SetSplashStatus(string text);

        void CloseSplashScreen();
    }
}
