/*
 * Gives each derived MonoBehaviour type T one shared static Instance. The first object of that
 * type to run Awake claims it, and later ones are logged and removed. Coroutines can yield on
 * WaitOnInstance until Instance is set.
 */
using UnityEngine;
using System.Collections;

public class MonoSingleton<T> : MonoBehaviour where T : MonoBehaviour
{
    public static T Instance { get; private set; }

    public static IEnumerator WaitOnInstance()
    {
        while( Instance == null )
            yield return null;
    }

    protected virtual bool ErrorOnDuplicate     { get { return true; } }
    protected virtual bool DestroyDuplicate     { get { return true; } }
    /// <summary>
    /// Subclasses that override Awake must call base.Awake, since only this method can set
    /// Instance.
    /// </summary>
    protected virtual void Awake ()
    {
        if( Instance == null )
        {
            Instance = this as T;
        }
        else
        {
            if( ErrorOnDuplicate )
            {
                HLOutput.LogError( "Can only have one instance of singleton type "
                    + typeof(T) + " - Deleting this one :: " + gameObject.name );
            }

            if( DestroyDuplicate )
            {
                // Destroy(this) removes only this component and leaves its GameObject in place.
                Destroy( this );
            }
        }
    }
}
