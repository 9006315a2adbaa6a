/*
 * Declares three views: download to target, database backup, and upload from target, where only
 * the last returns a bool.
 */
namespace Peldevio.ApplicationFramework.Interfaces
{
    public interface ITransferClientViewService
    {
        void ShowDowloadToTarget();
        void ShowDatabaseBackup();
        bool ShowUploadFromTarget();
    }
}
