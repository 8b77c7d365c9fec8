/*
 * Keeps the first instance of T for the whole run: its Awake stores it and keeps it across scene
 * loads, and any later copy's GameObject is destroyed immediately.
 */
using UnityEngine;


public class Singleton<T> : MonoBehaviour where T : MonoBehaviour
{
    protected static T sharedInstance;

    public static T SharedInstance
    {
        get { return sharedInstance; }
    }
    protected virtual void Awake()
    {
        if (sharedInstance == null)
        {
            sharedInstance = this as T;
            DontDestroyOnLoad(gameObject);
        }
        else
        {
            DestroyImmediate(gameObject);
        }
    }


}
