using System;
using System.Threading.Tasks;

namespace Common.Mobile.Meso.Interfaces.GeneralAbstractions
{
    /// <summary>
    /// Reports exceptions to the service.
    /// </summary>
    public interface ILogger
    {
        Task SendException(Exception exception);
    }
}
