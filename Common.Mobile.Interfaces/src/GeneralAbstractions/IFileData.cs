namespace Common.Mobile.Meso.Interfaces.GeneralAbstractions
{
    /// <summary>
    /// Files bundled with the app. No member is called yet.
    /// </summary>
    public interface IFileData
    {
    }
}
