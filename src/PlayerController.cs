/*
 * Moves the plane between a low and a high height from mouse or touch input and turns a collision
 * into a delayed game over. Holding the button sends it toward height 0 and releasing sends it
 * toward 4, at 10 units per second, clamped at each end. The first collision while playing sets
 * the game-over flag, shows the crash particles and plays the crash sound, and after one second
 * calls GameUIManager.SetupGameOver; ResetGame undoes this for a restart.
 */
using UnityEngine;
using System.Collections;
using Random = UnityEngine.Random;

public class PlayerController : MonoBehaviour {

    public GameUIManager GameUIManagerScript;
    public GameObject ParticleCrashPlane;

    private GameObject player;
    bool isMoveDown, isMoveUp;
    public bool IsGameOver
    {
        get;set;
    }
    public bool IsPauseGame
    {
        get; set;
    }

    private Rigidbody rigidbodyPlayer;
    float speedMoveDownUp = 10f;
	// Use this for initialization
	void Start () {
        player = gameObject;
        rigidbodyPlayer = player.GetComponent<Rigidbody>();
	}
	
    void ControlPlayer()
    {
        if (Input.GetMouseButtonDown(0))
        {
            
            // Press and release each set one direction and clear the other, so the plane never
            // moves both ways in one frame.
            isMoveDown = true;
            
            isMoveUp = false;
        }
        if (Input.GetMouseButtonUp(0))
        {
            
            isMoveUp = true;
            
            isMoveDown = false;
        }
    }

    void MoveDown()
    {
        player.transform.localPosition -= new Vector3(0, Time.deltaTime * speedMoveDownUp, 0);
        // Example: from height 4 at 10 units per second the plane reaches the floor in 0.4 seconds
        // and is then snapped to exactly 0.
        if (player.transform.localPosition.y <= GameVariables.POSITION_DOWN)
        {
            player.transform.localPosition = new Vector3(
                player.transform.localPosition.x,
                GameVariables.POSITION_DOWN,
                player.transform.localPosition.z);
            isMoveDown = false;
        }
    }
    void MoveUp()
    {
        player.transform.localPosition += new Vector3(0, Time.deltaTime * speedMoveDownUp, 0);
        if (player.transform.localPosition.y >= GameVariables.POSITION_UP)
        {
            player.transform.localPosition = new Vector3(
                player.transform.localPosition.x,
                GameVariables.POSITION_UP,
                player.transform.localPosition.z);
            isMoveUp = false;
        }
    }
    // Update is called once per frame
    void Update () {
        if (IsGameOver ||IsPauseGame) return;
        ControlPlayer();
        if (isMoveDown)
        {
            MoveDown();
        }
        if (isMoveUp)
        {
            MoveUp();
        }
	}

    public void OnCollisionEnter(Collision other)
    {
        // Returning early once the game is over keeps later contacts from replaying the crash
        // effects or starting another game-over timer.
        if (IsGameOver || IsPauseGame) return;
        IsGameOver = true;
        ParticleCrashPlane.transform.localPosition = player.transform.localPosition;
        ParticleCrashPlane.SetActive(true);

        Singleton<SoundManager>.SharedInstance.PlaySfx(Singleton<SoundManager>.SharedInstance.SfxCrashPlane);
        StartCoroutine(WaitToShowGameOver());
        
    }
    IEnumerator WaitToShowGameOver()
    {
        yield return new WaitForSeconds(1);
        GameUIManagerScript.SetupGameOver();
    }
    public void ResetGame()
    {
        IsGameOver = false;
        player.transform.localPosition = new Vector3(0, GameVariables.POSITION_UP, -0.6f);
        player.transform.localRotation = Quaternion.identity;
        rigidbodyPlayer.isKinematic = true;
        rigidbodyPlayer.isKinematic = false;
        ParticleCrashPlane.SetActive(false);
    }
}
