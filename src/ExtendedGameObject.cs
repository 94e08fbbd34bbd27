/*
 * Adds GameObject helpers: get or add a component, activate or deactivate a subtree, find a child
 * by a slash-separated path, and build an object's full path from the root.
 */
using UnityEngine;

public static class ExtendedGameObject
{
	public static T AddUniqueComponent<T>(this GameObject go) where T : Component
    {
        T t = go.GetComponent<T>();
        if (t == null) return go.AddComponent<T>();
        return t;
    }
	
	public static void SetEnableRecursively(this GameObject go, bool active)
	{
		if (go == null) return;
		
		// Activation reaches every descendant; deactivation changes only this object, and its
		// children stay hidden beneath it.
		if(active) 
		{
			foreach(Transform child in go.transform)
			{
				SetEnableRecursively(child.gameObject, true);
			}
		}
		
		go.SetActive(active);
	}
	
    public static GameObject GetChild(this GameObject go, string path)
    {
        Transform tran = go.transform.Find(path);

        if (tran != null)
        {
            return tran.gameObject;
        }

        return null;
    }
	
	public static string GetPath(this GameObject go)
	{
		if(go != null) {
			string path = go.name;
			Transform parent = go.transform.parent;	
			while(parent != null)
			{
				// The path is built from the leaf upward, so Panel under Root gives "Root/Panel".
				path = parent.name + "/" + path;
				parent = parent.parent;
			}
			
			return path;
		}
		
		return string.Empty;
	}		
}
