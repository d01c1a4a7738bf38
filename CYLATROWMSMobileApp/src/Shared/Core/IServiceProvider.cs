namespace CYLATRO.MobileApp.Shared.Core
{
    /// <summary>
    /// Resolves the registered services and view models.
    /// </summary>
    public interface IServiceProvider
    {
        T GetInstance<T>();

        T GetInstanceOrNull<T>() where T : class;

        /// <summary>
        /// Builds a new instance; the arguments fill the constructor parameters of their type.
        /// </summary>
        T Create<T>(params object[] args);
    }
}
