/*
 * Scrolls a row of pooled high and low obstacles toward the player and tracks the distance
 * travelled. Each new obstacle goes a fixed gap beyond the last one spawned, which objectBack
 * tracks, and one that passes the bottom limit is hidden and replaced at the back, so the row
 * keeps its length. Each frame, unless the game is over or paused, the obstacles move by speed
 * times delta time, and that same amount is added to Distance, which drives stepwise speed
 * increases.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class MapController : MonoBehaviour {
    public GameObject PrefabUp;
    public GameObject PrefabDown;
    public Transform ParentUp;
    public Transform ParentDown;
    private PoolObject PoolObjectUp;
    private PoolObject PoolObjectDown;
    List<GameObject> listMap = new List<GameObject>();
    float speedMap;
    private Transform objectBack;
    public float Distance
    {
        get;set;
    }
    public float SpeedMap
    {
        get { return speedMap; }
        set { speedMap = value; }
    }

    public bool IsGameOver
    {
        get;
        set;
    }
    public bool IsPauseGame
    {
        get;
        set;
    }
    void Start () {
        speedMap = 5;
        PoolObjectUp = new PoolObject(PrefabUp, -1);
        PoolObjectDown = new PoolObject(PrefabDown, -1);
        objectBack = PrefabDown.transform;
        objectBack.position = new Vector3(0, 0, 0);


        // WaitForSeconds counts scaled time, so the 5-second delay before the first obstacles does
        // not run while Time.timeScale is 0.
        StartCoroutine(WaitInitMap());
        
    }
    public void RestartGame()
    {
        speedMap = 5;
        Distance = 0;
        foreach (GameObject item in listMap)
        {
            item.SetActive(false);
        }
        listMap.Clear();
        objectBack.position = new Vector3(0, 0, 0);
        InitMap();
        IsGameOver = false;
    }
    IEnumerator WaitInitMap()
    {
        yield return new WaitForSeconds(GameVariables.TIME_WAIT_ANIMATON_PLAYER);
        InitMap();
    }

    void InitMap()
    {
        for (int i = 0; i < GameVariables.TOTAL_OBSTACLE; i++)
        {
            CreateObstacle();
        }
    }
    void CreateObstacle()
    {
        int randomPositionUPorDOWN = Random.Range(0, 2);
        GameObject newObj;
        if (randomPositionUPorDOWN == 0)
        {

            // Example: with objectBack at z 0, the first obstacle goes to z 5 and the eighth from
            // InitMap to z 40; high obstacles sit at y 2 and low ones at y 0.
            newObj = PoolObjectUp.CreateObject(new Vector3(0, 2, objectBack.position.z + GameVariables.DISTANCE_OBSTACLE));
            newObj.transform.SetParent(ParentUp);
        }
        else
        {

            newObj = PoolObjectDown.CreateObject(new Vector3(0, 0, objectBack.position.z + GameVariables.DISTANCE_OBSTACLE));
            newObj.transform.SetParent(ParentDown);
        }
        listMap.Add(newObj);
        objectBack = newObj.transform;

    }

    void MoveMap()
    {

        for (int i = 0; i < listMap.Count; i++)
        {
            listMap[i].transform.position -= new Vector3(0, 0, speedMap * Time.deltaTime);
            if (listMap[i].transform.position.z < GameVariables.LIMIT_BOTTOM)
            {
                listMap[i].SetActive(false);
                listMap.RemoveAt(i);
                // Stepping back after RemoveAt keeps the next obstacle from being skipped; the
                // replacement is appended, so this same loop also moves it.
                i--;
                CreateObstacle();
            }
        }
    }

    void BalanceSpeed()
    {
        Distance += Time.deltaTime * speedMap;
        // The cap is checked before the increment, so speed can still rise from 12 to 13, and then
        // it stops.
        if (speedMap > GameVariables.MAX_SPEED_MAP)
        {
            return;
        }
        if ((int)Distance % 50 == 0)
        {

            // Adding 1 moves Distance off the multiple of 50, so each bump fires once; at Distance
            // 0 it fires at once, taking the speed from 5 to 6.
            Distance += 1;
            speedMap += 1;
        }

    }

    private void Update()
    {
        if (IsGameOver || IsPauseGame) return;
        MoveMap();
        BalanceSpeed();
        
    }
}
