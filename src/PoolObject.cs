/*
 * Reuses GameObjects made from one prefab. CreateObject hands back the first inactive object in
 * the list, repositioned and activated, or instantiates and records a new clone when every listed
 * object is active. Callers release an object by deactivating it.
 */
using UnityEngine;
using System.Collections.Generic;


public class PoolObject
{
    GameObject PrefabObject;
 

    public List<GameObject> ListObject
    {
        get { return listObjects; }
        set { listObjects = value; }
    }

   
    List<GameObject> listObjects;
    public PoolObject(GameObject prefabObject, int maxObjects = -1)
    {
        PrefabObject = prefabObject;
        listObjects = new List<GameObject>();
        // The prefab object itself is the first pool entry, so while inactive it is reused before
        // any clone is made.
        listObjects.Add(PrefabObject);
    }
    public GameObject CreateObject(Vector3 position, Quaternion? rotation = null)
    {
        foreach (GameObject obj in listObjects)
        {
            if (obj.activeSelf == false)
            {
                obj.transform.position = position;
                obj.transform.rotation = rotation ?? Quaternion.identity;
                obj.SetActive(true);
                return obj;
            }
        }

        GameObject newObject = MonoBehaviour.Instantiate(PrefabObject, position, rotation ?? Quaternion.identity) as GameObject;
        newObject.SetActive(true);
        listObjects.Add(newObject);
        return newObject;

    }

}
