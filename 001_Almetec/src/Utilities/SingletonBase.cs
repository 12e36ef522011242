using System;

namespace Almetec.Utilities
{
    /// <summary>
    /// One lazily created instance per type, shared by the whole app (the same pattern as
    /// ConfigurationManager).
    /// </summary>
    public class SingletonBase<T> where T : class, new()
    {
        private static readonly Lazy<T> Lazy = new Lazy<T>(() => new T());

        public static T Current => Lazy.Value;
    }
}
