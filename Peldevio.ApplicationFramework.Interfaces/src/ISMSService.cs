/*
 * Declares the settings of an SMS device and an SMS service that sends a message to a phone number
 * for an alarm event and raises SMSSent.
 */
using System;
using System.ComponentModel;
using Peldevio.ApplicationFramework.Interfaces.Events;

namespace Peldevio.ApplicationFramework.Interfaces
{
    public interface ISMSDevice
    {
        String URL { get; set; }

        string Body { get; set; }

        Int32 RetrySending { get; set; }

        Int32 TimeInterval { get; set; }

        void ShowSMSConfiguration();
    }

    public interface ISMSService
    {
        [EditorBrowsable(EditorBrowsableState.Always)]
        event EventHandler<DistributionInfoEventArgs> SMSSent;

        /// <summary>
        /// SendSMS takes a maxTry limit and returns a SendResult, while AddMessageToQueue takes the
        /// same data and returns nothing.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Always)]
        SendResult SendSMS(string phoneNumber, string message, ITransferAlarmEvent transferAlarmEvent, int maxTry);

        void AddMessageToQueue(String phoneNumber, String message, ITransferAlarmEvent transferAlarmEvent);
    }
}
