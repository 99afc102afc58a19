using Common.Mobile.Meso.Interfaces.GeneralAbstractions;

namespace Meso.Core.Models
{
    /// <summary>
    /// The app's bundled files. No member is read yet.
    /// </summary>
    public class ModelFileData : IFileData
    {
    }
}
