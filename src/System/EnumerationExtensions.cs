using System.Runtime.CompilerServices;

namespace System
{
    public static class EnumerationExtensions
    {
        #region Global Methods

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool Has<T>(this Enum o, T x) {
            // Unboxing to int works only for int-backed values; other underlying types or null are
            // caught and reported as false.
            try { return ((int)(object)o & (int)(object)x) == (int)(object)x; }
            catch { return false; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool Is<T>(this Enum o, T x) {
            try { return (int)(object)o == (int)(object)x; }
            catch { return false; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static T Remove<T>(this Enum o, T x) {
            // The boxed int result casts back only to int or an int-backed enum T; otherwise
            // ArgumentException is thrown.
            try { return (T)(object)((int)(object)o & ~(int)(object)x); }
            catch (Exception e) { throw new ArgumentException($"{"Remove error"} {typeof(T).Name}", e); }

        }

        #endregion
    }
}
