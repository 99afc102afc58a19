using System;
using Common.Mobile.Application;

namespace Common.Mobile.Interface.DeviceAbstractions
{
    /// <summary>
    /// Scans a payment card with the camera. A scan ends in CardScanned, or in CardCanceled when
    /// the user backs out.
    /// </summary>
    public interface ICardScanner
    {
        event EventHandler<EventArgsCardScanned> CardScanned;
        event EventHandler CardCanceled;
        void ScanCard();
    }
}
