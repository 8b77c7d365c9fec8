// Scene 0 as the game's scene file would hold it: the objects that the scripts' fields name, wired in
// the start state. Art and sound are blank placeholders.
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Scene0
{
    // The last built scene's scripts, for the start's state line and the tests.
    public static GameUIManager Ui;
    public static MapController Map;
    public static PlayerController Player;
    public static SoundManager Sound;

    /// <summary>
    /// Registers the builder, loads scene 0 and runs Unity's first frame, which comes before any
    /// click can reach the scene.
    /// </summary>
    public static void Load()
    {
        Host.RegisterScene(0, Build);
        SceneManager.LoadScene(0);
        Host.Frame(Program.Step);
    }

    static void Build()
    {
        new GameObject("Main Camera").AddComponent<Camera>().transform.position = new Vector3(0, 10, -10);

        GameObject sound = new GameObject("SoundManager");
        Sound = sound.AddComponent<SoundManager>();
        Sound.SongAudioSource = sound.AddComponent<AudioSource>();
        Sound.SfxAudioSource = sound.AddComponent<AudioSource>();
        Sound.BackgroundMusic = new AudioClip { name = "BackgroundMusic" };
        Sound.SfxCrashPlane = new AudioClip { name = "SfxCrashPlane" };

        Map = new GameObject("MapController").AddComponent<MapController>();
        Map.PrefabUp = Inactive("PrefabUp");
        Map.PrefabDown = Inactive("PrefabDown");
        Map.ParentUp = new GameObject("ParentUp").transform;
        Map.ParentDown = new GameObject("ParentDown").transform;

        GameObject plane = new GameObject("Plane");
        plane.transform.position = new Vector3(0, 4, -0.6f);
        Player = plane.AddComponent<PlayerController>();
        Player.ParticleCrashPlane = Inactive("ParticleCrashPlane");
        plane.AddComponent<Rigidbody>();
        plane.AddComponent<DisableAnimatorPlane>().animatorInitPlayer = plane.AddComponent<Animator>();
        plane.AddComponent<IntroClip>();

        Ui = new GameObject("GameUIManager").AddComponent<GameUIManager>();
        Ui.PanelGameStart = new GameObject("PanelGameStart");
        Ui.PanelInGame = Inactive("PanelInGame");
        Ui.PanelGameOver = Inactive("PanelGameOver");
        Ui.PanelPauseGame = Inactive("PanelPauseGame");
        Ui.BtnSwitchMode = new GameObject("BtnSwitchMode").AddComponent<Button>();
        Ui.BtnSwitchMode.image = Ui.BtnSwitchMode.gameObject.AddComponent<Image>();
        Ui.SpriteSwitchMode = new[] { new Sprite { name = "to 2D" }, new Sprite { name = "to 3D" } };
        Ui.BtnPause2D = new GameObject("BtnPause2D");
        Ui.BtnScore2D = new GameObject("BtnScore2D");
        Ui.BtnPause3D = Inactive("BtnPause3D");
        Ui.BtnScore3D = Inactive("BtnScore3D");
        Ui.ImgSound = new GameObject("ImgSound").AddComponent<Image>();
        Ui.ImgSoundInGame = new GameObject("ImgSoundInGame").AddComponent<Image>();
        Ui.SpriteSound = new[] { new Sprite { name = "on" }, new Sprite { name = "off" } };
        Ui.TxtScore = new GameObject("TxtScore").AddComponent<Text>();
        Ui.TxtScore3D = new GameObject("TxtScore3D").AddComponent<Text>();
        Ui.mapControllerScript = Map;
        Ui.playerControllerScript = Player;
        Ui.AdmobControllerScript = new GameObject("AdmobController").AddComponent<AdmobController>();
        Ui.leaderboardScript = new GameObject("LeaderboardImpl").AddComponent<LeaderboardImpl>();
        Player.GameUIManagerScript = Ui;

        new GameObject("Hash_Id").AddComponent<Hash_Id>();
    }

    static GameObject Inactive(string name)
    {
        GameObject gameObject = new GameObject(name);
        gameObject.SetActive(false);
        return gameObject;
    }
}

/// <summary>
/// Stands in for the plane's intro clip (its art is not in the project): the clip's end event calls
/// DisableAnimatorInitPlayer once TIME_WAIT_ANIMATON_PLAYER seconds of game time have passed.
/// </summary>
public class IntroClip : MonoBehaviour
{
    void Start()
    {
        StartCoroutine(PlayClip());
    }

    IEnumerator PlayClip()
    {
        yield return new WaitForSeconds(GameVariables.TIME_WAIT_ANIMATON_PLAYER);
        GetComponent<DisableAnimatorPlane>().DisableAnimatorInitPlayer();
    }
}
