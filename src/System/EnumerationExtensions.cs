/*
 * Tests, compares and clears enum bits by unboxing both operands to int; Has and Is return false
 * when a cast fails, and Remove rethrows as ArgumentException.
 */
using System.Runtime.CompilerServices;

namespace System
{
    public static class EnumerationExtensions
    {
        #region Global Methods

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool Has<T>(this Enum value, T flag) {
            // Every bit of flag must be set in value: 6 & 4 == 4 is true; a zero flag always
            // passes.
            try { return ((int)(object)value & (int)(object)flag) == (int)(object)flag; }
            catch { return false; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool Is<T>(this Enum value, T other) {
            try { return (int)(object)value == (int)(object)other; }
            catch { return false; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static T Remove<T>(this Enum value, T flag) {
            // 6 & ~4 gives 2, which is then cast back to T.
            try { return (T)(object)((int)(object)value & ~(int)(object)flag); }
            catch (Exception e) { throw new ArgumentException($"Remove error {typeof(T).Name}", e); }

        }

        #endregion
    }
}
