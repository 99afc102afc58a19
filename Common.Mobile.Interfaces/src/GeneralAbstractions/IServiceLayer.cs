using System.Threading.Tasks;
using Common.Mobile.Models.Application;

namespace Common.Mobile.Meso.Interfaces.GeneralAbstractions
{
    /// <summary>
    /// The calls the app makes to its service.
    /// </summary>
    public interface IServiceLayer
    {
        Task<ModelRegisterPushResponse> RegisterForPushNotification(ModelRegisterPushRequest registerPushRequest);
        Task UnregisterForPushNotifications(ModelRegisterPushResponse pushData);
        Task SendApplicationException(ModelApplicationException applicationException);
    }
}
