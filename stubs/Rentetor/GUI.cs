// Small working replacement of the maker's selectable UI, list controllers and popups, the
// members that src/ calls.
using System.Collections.Generic;
using Rentetor.Tools.References;
using UnityEngine;
using Values;

namespace Rentetor.Tools.GUI
{
    /// <summary>
    /// UI element that shows a selected value.
    /// </summary>
    public abstract class SelectableUiElement<T> : MonoBehaviour
    {
        public T Current { get; private set; }

        public void Select(T value)
        {
            Current = value;
            SetUp(value);
        }

        protected abstract void SetUp(T instance);
    }

    /// <summary>
    /// UI that shows a selected value on each of its elements.
    /// </summary>
    public class SelectableAssetUI<T, TRef, TElem> : MonoBehaviour where TElem : SelectableUiElement<T>
    {
        [SerializeField]
        private List<TElem> _elements;

        public void Select(T value)
        {
            foreach (var element in _elements)
                element.Select(value);
        }
    }

    /// <summary>
    /// Shows a referenced value on a UI when enabled.
    /// </summary>
    public class SelectableUIBride<T, TRef, TElem, TUI> : MonoBehaviour
        where TRef : Reference<T>
        where TElem : SelectableUiElement<T>
        where TUI : SelectableAssetUI<T, TRef, TElem>
    {
        [SerializeField]
        private TRef _reference;
        [SerializeField]
        private TUI _ui;

        private void OnEnable() => _ui.Select(_reference.Value);
    }

    /// <summary>
    /// List item that shows its value on its UI.
    /// </summary>
    public class UIControllerItem<T, TRef, TElem, TUI> : SelectableUiElement<T>
        where TElem : SelectableUiElement<T>
        where TUI : SelectableAssetUI<T, TRef, TElem>
    {
        [SerializeField]
        private TUI _ui;

        protected override void SetUp(T instance)
        {
            if (_ui != null)
                _ui.Select(instance);
        }
    }

    /// <summary>
    /// Shows one pooled item per value of a list, with pooled separators between them.
    /// </summary>
    public abstract class ListUIController<T, TItem> : MonoBehaviour where TItem : SelectableUiElement<T>
    {
        protected abstract ListValue<T> DataSource { get; }
        protected abstract Pooler<TItem> Pooler { get; }
        protected abstract Pooler<PoolableTransform> PoolerSeparator { get; }
        protected abstract bool UseSeparator { get; }

        public List<Component> Shown { get; } = new List<Component>();

        private void OnEnable()
        {
            Shown.Clear();
            foreach (var value in DataSource.Items)
            {
                if (Shown.Count > 0 && UseSeparator)
                    Shown.Add(PoolerSeparator.Get());
                var item = Pooler.Get();
                item.Select(value);
                Shown.Add(item);
            }
        }
    }

    /// <summary>
    /// Ties a list asset to its controller.
    /// </summary>
    public class ListControllerWrapper<T, TList, TController> { }
}

namespace Rentetor.Tools.GUI.Popups
{
    /// <summary>
    /// Component that opens the popup of its context when its link is used.
    /// </summary>
    public class LinkTrigger : MonoBehaviour
    {
        public IContextualizable Context { get; private set; }

        public void SetContext(IContextualizable context) => Context = context;
    }

    /// <summary>
    /// Null-tolerant setter of link triggers.
    /// </summary>
    public static class LinkTriggerExtensions
    {
        public static void SafeSetLink(this LinkTrigger trigger, IContextualizable context)
        {
            if (trigger != null)
                trigger.SetContext(context);
        }
    }

    /// <summary>
    /// Asset that pools popups overriding descriptions.
    /// </summary>
    public class DescriptionOverridePooler<T, TItem> : ScriptableObject { }
}
