// Stand-in for the native app-store plug-in (Singleton<T>, AppstoreHandler). It reaches no store:
// it records the app IDs whose store pages were asked for. No purchase, no paid state.
using UnityEngine;

public class Singleton<T> : MonoBehaviour where T : Component
{
    static T instance;
    public static T Instance
    {
        get
        {
            if (instance == null) instance = new GameObject(typeof(T).Name).AddComponent<T>();
            return instance;
        }
    }
}

public class AppstoreHandler : Singleton<AppstoreHandler>
{
    public static List<string> shownAppIDs = new List<string>();
    public void openAppInStore(string appID) { shownAppIDs.Add(appID); }
}
