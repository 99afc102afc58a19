using Ninject;

namespace Common.Ioc
{
    /// <summary>
    /// The app's one container. Get returns null for an interface that nothing is bound to.
    /// </summary>
    public static class Ioc
    {
        public static IKernel Container { get; } = new StandardKernel();

        public static T Get<T>() => Container.TryGet<T>();
    }
}
