using System;
using Common.Mobile.Models.Application;

namespace Common.Mobile.Interface.DeviceAbstractions
{
    /// <summary>
    /// Registers the device for push notifications with the platform and the service.
    /// </summary>
    public interface IRegisterPushService
    {
        event EventHandler<ModelRegisterPushResponse> RegisteredWithBrirorio;
        bool RegisterPushForPlatform();
        bool DisablePushForPlatform(ModelRegisterPushResponse pushData);
        void RegisterPushWithBrirorio(ModelRegisterPushRequest registerPushRequest);
    }
}
