using System;
using System.Collections.Generic;

/// <summary>
/// A null reference stands for an empty list: + creates the instance and - returns null when the
/// last listener is removed. Use it as `field += f` and `field -= f`, and check for null before
/// Invoke.
/// </summary>
public class FastAction
    {
        /// <summary>
        /// We are using List instead of Delegate as the foundation since using a List will guarantee
        /// the order the delegates are added.
        /// </summary>
        private readonly List<Action> invocationList;

        /// <summary>
        /// Private, so instances come only from operator +.
        /// </summary>
        private FastAction()
        {
            this.invocationList = new List<Action>(1);
        }
      
        /// <summary>
        /// Call all delegates which has been added to the delegates list.
        /// </summary>
        public void Invoke()
        {
            // Iterates a snapshot, so listeners may add or remove others during the call. Those
            // changes apply from the next Invoke.
            foreach (Action listener in this.invocationList.ToArray())
            {
                listener();
            }
        }
        
        /// <summary>
        /// Add a delegate
        /// </summary>
        /// <param name="fastAction">the fast action</param>
        /// <param name="listener">the delegate you want to add</param>
        /// <returns>Returns the event instance</returns>
        public static FastAction operator +(FastAction fastAction, Action listener)
        {
			// A null listener is ignored, so none is ever stored and invoked.
			if (listener == null)
				return fastAction;
            if (fastAction == null)
                fastAction = new FastAction();
            // Duplicates are allowed, and a listener added twice runs twice, in insertion order.
            fastAction.invocationList.Add(listener);
            return fastAction;
        }

        /// <summary>
        /// Remove a delegate
        /// </summary>
        /// <param name="fastAction">the fast action</param>
        /// <param name="listener">the delegate you want to remove</param>
        /// <returns>Returns the event instance</returns>
        public static FastAction operator -(FastAction fastAction, Action listener)
        {
            if (fastAction == null) 
				return null;
            // List.Remove drops only the first match, so a listener added twice needs two
            // removals.
            fastAction.invocationList.Remove(listener);
            // Returning null lets the assigned field go back to null once empty.
            return fastAction.invocationList.Count > 0 ? fastAction : null;
        }
    }

/// <summary>
/// Same rules as FastAction, with one argument passed to every listener.
/// </summary>
public class FastAction<T1>
{
    /// <summary>
    /// We are using List instead of Delegate as the foundation since using a List will guarantee
    /// the order the delegates are added.
    /// </summary>
    private readonly List<Action<T1>> invocationList;

    private FastAction()
    {
        this.invocationList = new List<Action<T1>>(1);
    }
      
    /// <summary>
    /// Call all delegates which has been added to the delegates list.
    /// </summary>
    public void Invoke(T1 arg1)
    {
        foreach (Action<T1> listener in this.invocationList.ToArray())
        {
            listener(arg1);
        }
    }
        
    /// <summary>
    /// Add a delegate
    /// </summary>
    /// <param name="fastAction">the fast action</param>
    /// <param name="listener">the delegate you want to add</param>
    /// <returns>Returns the event instance</returns>
    public static FastAction<T1> operator +(FastAction<T1> fastAction, Action<T1> listener)
    {
		if (listener == null)
			return fastAction;
        if (fastAction == null)
            fastAction = new FastAction<T1>();
        fastAction.invocationList.Add(listener);
        return fastAction;
    }
		
    /// <summary>
    /// Remove a delegate
    /// </summary>
    /// <param name="fastAction">the fast action</param>
    /// <param name="listener">the delegate you want to remove</param>
    /// <returns>Returns the event instance</returns>
    public static FastAction<T1> operator -(FastAction<T1> fastAction, Action<T1> listener)
    {
        if (fastAction == null) 
			return null;
        fastAction.invocationList.Remove(listener);
        return fastAction.invocationList.Count > 0 ? fastAction : null;
    }
}

/// <summary>
/// Same rules as FastAction, with two arguments passed to every listener.
/// </summary>
public class FastAction<T1, T2>
{
    /// <summary>
    /// We are using List instead of Delegate as the foundation since using a List will guarantee
    /// the order the delegates are added.
    /// </summary>
    private readonly List<Action<T1, T2>> invocationList;

    private FastAction()
    {
        this.invocationList = new List<Action<T1, T2>>(1);
    }
      
    /// <summary>
    /// Call all delegates which has been added to the delegates list.
    /// </summary>
    public void Invoke(T1 arg1, T2 arg2)
    {
        foreach (Action<T1,T2> listener in this.invocationList.ToArray())
        {
            listener(arg1, arg2);
        }
    }
        
    /// <summary>
    /// Add a delegate
    /// </summary>
    /// <param name="fastAction">the fast action</param>
    /// <param name="listener">the delegate you want to add</param>
    /// <returns>Returns the event instance</returns>
    public static FastAction<T1, T2> operator +(FastAction<T1, T2> fastAction, Action<T1, T2> listener)
    {
		if (listener == null)
			return fastAction;
        if (fastAction == null)
            fastAction = new FastAction<T1, T2>();
        fastAction.invocationList.Add(listener);
        return fastAction;
    }

    /// <summary>
    /// Remove a delegate
    /// </summary>
    /// <param name="fastAction">the fast action</param>
    /// <param name="listener">the delegate you want to remove</param>
    /// <returns>Returns the event instance</returns>
    public static FastAction<T1, T2> operator -(FastAction<T1, T2> fastAction, Action<T1, T2> listener)
    {
        if (fastAction == null) 
			return null;
        fastAction.invocationList.Remove(listener);
        return fastAction.invocationList.Count > 0 ? fastAction : null;
    }
}
