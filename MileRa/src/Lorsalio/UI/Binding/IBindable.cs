using System;

namespace Lorsalio.UI.Binding
{
    public interface IBindable
    {
        /// <summary>
        /// Returns object, so value types come back boxed and callers cast to the contained type.
        /// </summary>
        object GetValue();
        void AddListener(Action action);
        void RemoveListener(Action action);
        // This is the type of BINDABLE, not the thing contained in it
        // Bindable<string> would return typeof(Bindable<string>)
        Type GetBindableType();
    }
}
