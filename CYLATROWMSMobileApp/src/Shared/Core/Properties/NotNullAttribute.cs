namespace CYLATRO.MobileApp.Shared.Core.Properties
{
    using System;

    /// <summary>
    /// Marks a parameter or member that must not be null.
    /// </summary>
    [AttributeUsage(AttributeTargets.All)]
    public sealed class NotNullAttribute : Attribute
    {
    }
}
