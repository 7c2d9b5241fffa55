using System;
using System.Collections.Generic;

namespace Lorsalio.UI.Binding
{
    /// <summary>
    /// Holds a value and tells its listeners when it changes. Assigning an equal value raises
    /// nothing; MarkChanged raises the listeners after the held object was changed in place.
    /// BindTo makes this bindable follow another one until Unbind. Wherever a T is expected, a
    /// Bindable stands for its current value.
    /// </summary>
    public class Bindable<T> : IBindable
    {
        T value;
        Action listeners;
        Bindable<T> source;

        public Bindable() { }

        public Bindable(T value)
        {
            this.value = value;
        }

        public virtual T Value
        {
            get { return value; }
            set { Assign(value); }
        }

        public static implicit operator T(Bindable<T> bindable)
        {
            return bindable.Value;
        }

        public virtual object GetValue()
        {
            return value;
        }

        public virtual void SetValue(T value)
        {
            Assign(value);
        }

        public void MarkChanged()
        {
            if (listeners != null) listeners();
        }

        public void AddListener(Action action)
        {
            listeners += action;
        }

        public void RemoveListener(Action action)
        {
            listeners -= action;
        }

        public Type GetBindableType()
        {
            return GetType();
        }

        /// <summary>
        /// Takes the other bindable's value now and on each of its changes.
        /// </summary>
        public void BindTo(Bindable<T> other)
        {
            Unbind();
            source = other;
            source.AddListener(OnSourceChanged);
            Value = source.Value;
        }

        public void Unbind()
        {
            if (source == null) return;
            source.RemoveListener(OnSourceChanged);
            source = null;
        }

        void OnSourceChanged()
        {
            // The source raised a change, perhaps of the same object changed in place, so it is
            // passed on even when the value compares equal.
            value = source.Value;
            MarkChanged();
        }

        void Assign(T newValue)
        {
            if (EqualityComparer<T>.Default.Equals(value, newValue)) return;
            value = newValue;
            MarkChanged();
        }
    }
}
