// Plain stand-in for the engine's log and math helpers that src/ calls.
using System;

namespace UnityEngine
{
    /// <summary>
    /// The engine's console.
    /// </summary>
    public static class Debug
    {
        public static void LogError(object message, Object context) => Console.Error.WriteLine(message);
    }

    /// <summary>
    /// The engine's float helpers.
    /// </summary>
    public static class Mathf
    {
        /// <summary>
        /// The nearest integer, a half to the even one, as the engine rounds.
        /// </summary>
        public static int RoundToInt(float f) => (int)Math.Round(f, MidpointRounding.ToEven);

        public static int CeilToInt(float f) => (int)Math.Ceiling(f);
    }
}
