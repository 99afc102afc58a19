using System;
using System.Threading.Tasks;
using Common.Mobile.Meso.Interfaces.GeneralAbstractions;
using Common.Mobile.Models.Application;

namespace Meso.Core.Implementations.Services
{
    /// <summary>
    /// Sends an exception to the service with the app's name and platform. A null exception is
    /// sent with a null message and stack trace.
    /// </summary>
    public class Logger : ILogger
    {
        public Task SendException(Exception exception)
        {
            var applicationException = new ModelApplicationException
            {
                Application = Common.Ioc.Ioc.Get<IApplicationInformation>()?.ApplicationName,
                OsType = Xamarin.Forms.Device.RuntimePlatform,
                ExceptionMessage = exception?.Message,
                StackTrace = exception?.StackTrace
            };
            return Common.Ioc.Ioc.Get<IServiceLayer>().SendApplicationException(applicationException);
        }
    }
}
