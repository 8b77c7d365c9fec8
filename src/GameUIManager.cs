/*
 * Drives the game's screens and buttons, relaying pause, restart, sound, camera mode and
 * leaderboard actions to the map, player, sound, ad and leaderboard components. Game time is
 * controlled through Time.timeScale: it is 0 on the start screen, while paused and after a game
 * over, and 1 while playing. The player's crash reaches SetupGameOver, and RestartGame then resets
 * the map and the player together.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Screen states; SetupUI shows exactly one of the three panels for the current value.
/// </summary>
public enum GAME_STATE
{
	START,
	INGAME,
	GAMEOVER
}

public class GameUIManager : MonoBehaviour {

    public AdmobController AdmobControllerScript;

    public LeaderboardImpl leaderboardScript;
    public GameObject PanelGameOver;
	public GameObject PanelGameStart;
	public GameObject PanelInGame;
	public GAME_STATE GameState;
	public GameObject PanelPauseGame;
    public Button BtnSwitchMode;
    public GameObject BtnPause3D;
    public GameObject BtnScore3D;
    public GameObject BtnPause2D;
    public GameObject BtnScore2D;
    public Sprite[] SpriteSwitchMode;
    public Image ImgSound;
    public Image ImgSoundInGame;
    public Sprite[] SpriteSound;
    public MapController mapControllerScript;
    public PlayerController playerControllerScript;
    public Text TxtScore;
    public Text TxtScore3D;
    bool isPlayerMove;
    bool is3DMode;

    /// <summary>
    /// Static, so the count of game overs survives the scene reload done by ReturnGameHome.
    /// </summary>
    static int timeGameOver = 0;
    void Start () {
        // Scaled time stays frozen until the start button, so deltaTime-driven movement and scaled
        // waits do not advance on the start screen.
        Time.timeScale = 0;
        isPlayerMove = true;
        Singleton<SoundManager>.SharedInstance.PlaySong(Singleton<SoundManager>.SharedInstance.BackgroundMusic);
        InitSound();
    }
	private void SetupUI(){
		switch (GameState) {
		case GAME_STATE.START:
			PanelGameStart.SetActive (true);
			PanelGameOver.SetActive (false);
			PanelInGame.SetActive (false);
			break;
		case GAME_STATE.INGAME:
			PanelInGame.SetActive (true);
			PanelGameOver.SetActive (false);
			PanelGameStart.SetActive (false);
			break;
		case GAME_STATE.GAMEOVER:
			PanelGameOver.SetActive (true);
			PanelGameStart.SetActive (false);
			PanelInGame.SetActive (false);
			break;
		}
	}
    public void OnBtnSwitchMode_Click()
    {
        // is3DMode starts false, so the first click switches to the 3D camera and each later click
        // alternates.
        is3DMode =!is3DMode;
        if (is3DMode)
        {
            OnBtn3DMode_Click();
        }else
        {
            OnBtn2DMode_Click();
        }
    }
    void OnBtn3DMode_Click()
    {
        Camera.main.transform.position = new Vector3(-14, 1, -8);
        Camera.main.transform.rotation= Quaternion.Euler(new Vector3(178, -90, -90));
        
        BtnPause3D.SetActive(true);
        BtnScore3D.SetActive(true);
        BtnPause2D.SetActive(false);
        BtnScore2D.SetActive(false);
        // Sprite index 0 is shown in 3D mode and index 1 in 2D mode, so SpriteSwitchMode needs at
        // least two entries.
        BtnSwitchMode.image.sprite = SpriteSwitchMode[0];
    }
    void OnBtn2DMode_Click()
    {
        Camera.main.transform.position = new Vector3(0, 10, -10);
        Camera.main.transform.rotation = Quaternion.Euler(new Vector3(90, 0, 0));
        BtnPause2D.SetActive(true);
        BtnScore2D.SetActive(true);
        BtnPause3D.SetActive(false);
        BtnScore3D.SetActive(false);
        BtnSwitchMode.image.sprite = SpriteSwitchMode[1];
    }

	public void OnBtnGameStart_Click(){
		
		GameState = GAME_STATE.INGAME;
		SetupUI ();
		Time.timeScale = 1;
    }
	public  void SetupGameOver(){
        mapControllerScript.IsGameOver = true;
		GameState = GAME_STATE.GAMEOVER;
        SetupUI();
        Time.timeScale = 0;
       
        // Example: the first game over leaves the counter at 1 with no ad; the second reaches 2,
        // shows the interstitial and resets the counter to 0.
        timeGameOver += 1;
        if (timeGameOver == 2)
        {
            AdmobControllerScript.ShowInterstitial();
            timeGameOver = 0;
        }
       
        
    }

	public void RestartGame(){
		GameState = GAME_STATE.INGAME;
		SetupUI ();
		Time.timeScale = 1;
        // Both controllers must be reset: the map clears its game-over flag and rebuilds its
        // obstacles, and the player clears its own flag and returns to its start pose.
        mapControllerScript.RestartGame();
        playerControllerScript.ResetGame();
    }
	public void ReturnGameHome(){
        SceneManager.LoadScene(0);
    }


    void Update () {
        
        if (isPlayerMove)
        {
            // Distance is truncated for display, so 12.9 shows as 12; the 2D and 3D labels always
            // show the same value.
            TxtScore.text = ((int)mapControllerScript.Distance).ToString();
            TxtScore3D.text = ((int)mapControllerScript.Distance).ToString();
        }
	}

    void InitSound()
    {
        // SpriteSound index 1 marks sound off and index 0 sound on, for both the menu icon and the
        // in-game icon.
        if (Singleton<SoundManager>.SharedInstance.IsSoundOff)
        {
            ImgSound.sprite = SpriteSound[1];
            ImgSoundInGame.sprite = SpriteSound[1];
            

        }
        else
        {
            ImgSound.sprite = SpriteSound[0];
            ImgSoundInGame.sprite = SpriteSound[0];
            
        }
    }

    public void OnBtnSound_Click()
    {
        Singleton<SoundManager>.SharedInstance.IsSoundOff = !Singleton<SoundManager>.SharedInstance.IsSoundOff;
        if (Singleton<SoundManager>.SharedInstance.IsSoundOff)
        {
            
            ImgSound.sprite = SpriteSound[1];
            ImgSoundInGame.sprite = SpriteSound[1];
            Singleton<SoundManager>.SharedInstance.StopAllSound();
            
            // The choice persists as 1 for off and 0 for on under the IS_SOUND_OFF key.
            PlayerPrefs.SetInt(PlayerPrefsVar.IS_SOUND_OFF, 1);
        }
        else
        {
            ImgSound.sprite = SpriteSound[0];
            ImgSoundInGame.sprite = SpriteSound[0];
            PlayerPrefs.SetInt(PlayerPrefsVar.IS_SOUND_OFF, 0);
            Singleton<SoundManager>.SharedInstance.PlaySong(Singleton<SoundManager>.SharedInstance.BackgroundMusic);
        }
    }

    public void OnBtnPauseGame_Click()
    {
        
        Time.timeScale = 0;
        PanelPauseGame.SetActive(true);
        // Besides freezing time, both controllers' pause flags are set, so their Update methods
        // and the player's collision handler return early.
        playerControllerScript.IsPauseGame = true;
        mapControllerScript.IsPauseGame = true;
    }
    public void OnBtnContinueGame_Click()
    {
        
        Time.timeScale = 1;
        PanelPauseGame.SetActive(false);
        playerControllerScript.IsPauseGame = false;
        mapControllerScript.IsPauseGame = false;
    }
    public void OnBtnShowAllLeaderboard_Click()
    {
        leaderboardScript.OnShowLeaderBoard();
    }
    public void OnBtnPostYourScore_Click()
    {
        // Posts the truncated distance; LeaderboardImpl signs the player in first when needed.
        leaderboardScript.OnAddScoreToLeaderBoard((int)mapControllerScript.Distance);
    }
}
