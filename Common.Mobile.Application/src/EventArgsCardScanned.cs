/*
 * Event data that carries a scanned card model to event handlers.
 */
using Common.Mobile.Models.Payment;
using System;

namespace Common.Mobile.Application
{
    public class EventArgsCardScanned : EventArgs
    {
        public ModelScannedCard ScannedCard { get; set; }
    }
}
