// Plain stand-in for the engine's attributes that src/ puts on its types and fields.
using System;

namespace UnityEngine
{
    /// <summary>
    /// Marks a private field that the engine serializes.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute { }

    /// <summary>
    /// Shows a string field as a text area in the editor.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class TextArea : Attribute { }

    /// <summary>
    /// Runs a component in edit mode too.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class ExecuteAlways : Attribute { }

    /// <summary>
    /// Lists an asset type in the editor's create menu.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class CreateAssetMenu : Attribute
    {
        public string fileName { get; set; }
        public string menuName { get; set; }
    }

    /// <summary>
    /// Lists a component type in the editor's component menu.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class AddComponentMenu : Attribute
    {
        public AddComponentMenu(string menuName) { }
    }
}

namespace UnityEngine.Localization
{
    /// <summary>
    /// The name a type shows under in the localization editor.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class DisplayName : Attribute
    {
        public DisplayName(string name) { }
    }
}
