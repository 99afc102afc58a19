using Common.Mobile.Interface.DeviceAbstractions;
using Common.Mobile.Meso.Interfaces.GeneralAbstractions;
using Common.Mobile.Models.Application;
using System;
using System.Threading.Tasks;

namespace Common.Mobile.Application
{
    public abstract class RegisterPushService : IRegisterPushService
    {
        /// <summary>
        /// Registered the with Brirorio.
        /// </summary>
        public event EventHandler<ModelRegisterPushResponse> RegisteredWithBrirorio;

        /// <summary>
        /// Registers push notifications for the platform.
        /// </summary>
        /// <returns><c>true</c>, if push was registered for the platform, <c>false</c> otherwise.</returns>
        public virtual bool RegisterPushForPlatform()
        {
            // Platform subclasses have to override this, because the base always throws.
            throw new NotImplementedException();
        }

        /// <summary>
        /// Disables the push for platform.
        /// </summary>
        /// <returns><c>true</c>, if push for platform was disabled, <c>false</c> otherwise.</returns>
        /// <param name="pushData">Push data.</param>
        public virtual bool DisablePushForPlatform(ModelRegisterPushResponse pushData)
        {
            IServiceLayer service = Common.Ioc.Ioc.Get<IServiceLayer>();

            // Blocks the caller until unregistering finishes. Any failure surfaces from Wait
            // wrapped in an AggregateException.
            Task.Run(async () =>
            {
                await service.UnregisterForPushNotifications(pushData);
            }).Wait();

            // True whenever the call finishes without throwing.
            return true;
        }

        /// <summary>
        /// Registers the push with Brirorio.
        /// </summary>
        /// <param name="registerPushRequest">Register push request.</param>
        public void RegisterPushWithBrirorio(ModelRegisterPushRequest registerPushRequest)
        {
            IServiceLayer service = Common.Ioc.Ioc.Get<IServiceLayer>();

            Task.Run(async () =>
            {
                ModelRegisterPushResponse response = await service.RegisterForPushNotification(registerPushRequest);
                // Handlers run on the thread-pool thread from Task.Run, before Wait returns. They
                // get the service response unchanged.
                RegisteredWithBrirorio?.Invoke(this, response);
            }).Wait();
        }
    }
}
