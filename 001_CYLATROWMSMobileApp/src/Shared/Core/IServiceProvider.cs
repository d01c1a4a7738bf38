namespace CYLATRO.MobileApp.Shared.Core
{
    /// <summary>
    /// Resolves the registered services and view models.
    /// </summary>
    public interface IServiceProvider
    {
        T GetInstance<T>();

        T GetInstanceOrNull<T>() where T : class;
    }
}
