using UnityEngine;

namespace Rentetor.MetalSlug.Characteristics.Tests
{
    /// <summary>
    /// Plays the host's part in tests: makes assets and enables components, as the engine would.
    /// </summary>
    internal static class Host
    {
        public static T Asset<T>(string name = "") where T : ScriptableObject, new()
        {
            var asset = ScriptableObject.CreateInstance<T>();
            asset.name = name;
            return asset;
        }

        public static void Enable(Component component) => component.SendMessage("OnEnable");
    }
}
