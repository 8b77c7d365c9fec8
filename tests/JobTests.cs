/*
 * Drives the game from a freshly loaded scene 0 through text commands and checks the panels, time
 * scale, plane, obstacles, score, sound, ads and leaderboard that each job should leave behind.
 * Each test resets the shared engine state in the constructor, loads the scene, then runs commands
 * or single frames. Console output is captured along the way, so the ad and Play Games logs can be
 * matched as strings.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using GooglePlayGames;
using UnityEngine;
using Xunit;

/// <summary>
/// One test a job of the game, each from a fresh scene 0 built by the start's own builder and driven
/// by the start's commands, then the branches that the jobs rest on.
/// </summary>
public class JobTests
{
    /// <summary>
    /// The private static timeGameOver field is reached by reflection because static values outlive
    /// a test and must be zeroed before the next one.
    /// </summary>
    static readonly FieldInfo timeGameOver =
        typeof(GameUIManager).GetField("timeGameOver", BindingFlags.NonPublic | BindingFlags.Static);

    public JobTests()
    {
        Host.Reset();
        timeGameOver.SetValue(null, 0);
    }

    /// <summary>
    /// Swaps Console.Out for a StringWriter and restores the original in finally, so a failing
    /// action cannot leave later tests writing into a dead buffer.
    /// </summary>
    static string Output(Action action)
    {
        StringWriter output = new StringWriter();
        TextWriter console = Console.Out;
        Console.SetOut(output);
        try
        {
            action();
        }
        finally
        {
            Console.SetOut(console);
        }
        return output.ToString();
    }

    static string Launch()
    {
        return Output(Scene0.Load);
    }

    static string Run(params string[] commands)
    {
        // Every command must be accepted by Program.Apply, so a misspelt or refused command fails
        // the test instead of being skipped silently.
        return Output(() => Assert.All(commands, command => Assert.True(Program.Apply(command))));
    }

    static void AssertAt(float x, float y, float z, Vector3 position)
    {
        // Comparing arrays makes a failure show all three components at once; the comparison is
        // exact, not within a tolerance.
        Assert.Equal(new[] { x, y, z }, new[] { position.x, position.y, position.z });
    }

    [Fact]
    public void LaunchFreezesTimeOnTheStartPanelWithMusicAndRequestsAds()
    {
        string log = Launch();
        GameUIManager ui = Scene0.Ui;
        Assert.Equal(0, Time.timeScale);
        Assert.True(ui.PanelGameStart.activeSelf);
        Assert.False(ui.PanelInGame.activeSelf || ui.PanelGameOver.activeSelf || ui.PanelPauseGame.activeSelf);
        Assert.True(Scene0.Sound.SongAudioSource.isPlaying);
        Assert.Same(ui.SpriteSound[0], ui.ImgSound.sprite);
        Assert.Same(ui.SpriteSound[0], ui.ImgSoundInGame.sprite);
        // The "Add id: " line is what the launch logs when it requests an ad.
        Assert.Contains("Add id: ", log);
        Assert.IsType<PlayGamesPlatform>(Social.Active);
    }

    [Fact]
    public void StartLetsTimeRunAndBuildsEightObstaclesFiveSecondsLater()
    {
        Launch();
        // At 4.9 seconds after start no obstacles exist yet, and at 5.0 all eight appear.
        Run("start", "wait 4.9");
        Assert.Equal(1, Time.timeScale);
        Assert.True(Scene0.Ui.PanelInGame.activeSelf);
        Assert.False(Scene0.Ui.PanelGameStart.activeSelf);
        Assert.Empty(Program.Obstacles());

        Run("wait 0.1");
        var obstacles = Program.Obstacles();
        Assert.Equal(8, obstacles.Count);
        // The first obstacle sits between z 4.8 and 5, and each later one lies exactly 5 units
        // further per step, giving 5, 10 … 40 relative to it.
        Assert.InRange(obstacles[0], 4.8f, 5f);
        for (int i = 1; i < 8; i++)
        {
            Assert.Equal(5 * i, obstacles[i] - obstacles[0], 3);
        }
        foreach (GameObject obstacle in Host.Objects.Where(o => o.activeSelf && o.transform.parent != null))
        {
            // Obstacles under ParentUp sit at y 2 and all others at y 0.
            Assert.Equal(obstacle.transform.parent == Scene0.Map.ParentUp ? 2 : 0, obstacle.transform.position.y);
        }
    }

    [Fact]
    public void PressDivesToTheLowerLaneAndReleaseClimbsBack()
    {
        Launch();
        Run("start", "press");
        // After one press the plane is expected at the starting height 4 less 10f/60, about 3.833.
        // After half a second it has stopped at 0, and releasing returns it to 4.
        Assert.Equal(4 - 10f / 60, Scene0.Player.transform.position.y, 4);
        Run("wait 0.5");
        Assert.Equal(0, Scene0.Player.transform.position.y);
        Run("release", "wait 0.5");
        Assert.Equal(4, Scene0.Player.transform.position.y);
    }

    [Fact]
    public void ObstaclesScrollAndRecycleWhileScoreAndSpeedFollowTheDistance()
    {
        Launch();
        Run("start", "wait 5");
        float nearest = Program.Obstacles()[0];
        float distance = Scene0.Map.Distance;
        Run("wait 1");
        // At speed 6, one second moves the nearest obstacle back by 6 and adds 6 to the distance,
        // whose integer part is the score text.
        Assert.Equal(nearest - 6, Program.Obstacles()[0], 3);
        Assert.Equal(distance + 6, Scene0.Map.Distance, 3);
        Assert.Equal(((int)Scene0.Map.Distance).ToString(), Scene0.Ui.TxtScore.text);
        Assert.Equal(Scene0.Ui.TxtScore.text, Scene0.Ui.TxtScore3D.text);

        // Past z = -20 the nearest is recycled behind the last; the distance passes 50 on the way.
        Run("wait 5");
        var obstacles = Program.Obstacles();
        Assert.Equal(8, obstacles.Count);
        Assert.True(obstacles[0] >= GameVariables.LIMIT_BOTTOM);
        Assert.InRange(obstacles[7] - obstacles[6], 4.8f, 5f);
        // By now the speed has risen from 5 to 7: one step up on the first frame and one more as
        // the distance passes 50.
        Assert.Equal(7, Scene0.Map.SpeedMap);
    }

    [Fact]
    public void SpeedStopsRisingOnceAboveTwelve()
    {
        Launch();
        Run("start");
        // Setting the values directly puts the distance just short of a threshold, so one frame
        // shows the step.
        Scene0.Map.SpeedMap = 12;
        Scene0.Map.Distance = 99.9f;
        Host.Frame(Program.Step);
        Assert.Equal(13, Scene0.Map.SpeedMap);
        // From 99.9 the frame adds 12/60 = 0.2 plus an extra 1, ending near 101.1 with speed 13.
        // From 149.9 it adds only 13/60 and the speed stays 13.
        Assert.Equal(99.9f + 12f / 60 + 1, Scene0.Map.Distance, 3);

        Scene0.Map.Distance = 149.9f;
        Host.Frame(Program.Step);
        Assert.Equal(13, Scene0.Map.SpeedMap);
        Assert.Equal(149.9f + 13f / 60, Scene0.Map.Distance, 3);
    }

    [Fact]
    public void CrashStopsThePlaneAndShowsGameOverASecondLaterOnlyOnce()
    {
        Launch();
        // Two hits and a later press check three things: the crash leaves the plane at height 4,
        // the press no longer moves it, and the game-over panel is still hidden half a second on.
        Run("start", "wait 5", "hit", "hit", "press", "wait 0.5");
        GameObject particle = Scene0.Player.ParticleCrashPlane;
        Assert.True(particle.activeSelf);
        AssertAt(0, 4, -0.6f, particle.transform.localPosition);
        Assert.True(Scene0.Sound.SfxAudioSource.isPlaying);
        Assert.Equal(4, Scene0.Player.transform.position.y);
        Assert.False(Scene0.Ui.PanelGameOver.activeSelf);

        Run("wait 0.5");
        Assert.True(Scene0.Ui.PanelGameOver.activeSelf);
        Assert.False(Scene0.Ui.PanelInGame.activeSelf);
        Assert.True(Scene0.Map.IsGameOver);
        Assert.Equal(0, Time.timeScale);
        // Had the second collision counted, its game over would end the next game after a second.
        Run("restart", "wait 1");
        Assert.True(Scene0.Ui.PanelInGame.activeSelf);
    }

    [Fact]
    public void InterstitialShowsOnEverySecondGameOverAndIsRequestedAgainWhenUsedUp()
    {
        Launch();
        Run("start");
        // Four rounds of hit, wait a second and restart. Only the second round shows an
        // interstitial. The fourth logs that none is ready and requests a new one.
        string[] logs = Enumerable.Range(0, 4).Select(i => Run("hit", "wait 1", "restart")).ToArray();
        Assert.DoesNotContain("[Ads]", logs[0]);
        Assert.Contains("[Ads] interstitial", logs[1]);
        Assert.DoesNotContain("[Ads]", logs[2]);
        Assert.DoesNotContain("[Ads]", logs[3]);
        Assert.Contains("Interstitial is not ready yet.", logs[3]);
        Assert.Contains("Add id: ", logs[3]);
    }

    [Fact]
    public void RestartRebuildsTheMapAndPutsThePlaneBack()
    {
        Launch();
        Run("start", "wait 5", "press", "hit", "wait 1");
        // Calling RestartGame directly, rather than through a command, checks the method itself.
        Scene0.Ui.RestartGame();
        Assert.True(Scene0.Ui.PanelInGame.activeSelf);
        Assert.False(Scene0.Ui.PanelGameOver.activeSelf);
        Assert.Equal(1, Time.timeScale);
        // Restart lays the eight obstacles back exactly at z 5 to 40 with distance 0 and speed 5.
        Assert.Equal(new float[] { 5, 10, 15, 20, 25, 30, 35, 40 }, Program.Obstacles());
        Assert.Equal(0, Scene0.Map.Distance);
        Assert.Equal(5, Scene0.Map.SpeedMap);
        AssertAt(0, 4, -0.6f, Scene0.Player.transform.position);
        Assert.False(Scene0.Player.ParticleCrashPlane.activeSelf);

        Host.Frame(Program.Step);
        Assert.Equal(6, Scene0.Map.SpeedMap);
        // The first frame after restart raises the speed to 6 and the distance to 1 plus 5/60.
        Assert.Equal(1 + 5f / 60, Scene0.Map.Distance, 4);
    }

    [Fact]
    public void HomeReloadsTheStartScreenAndKeepsTheFirstSoundManager()
    {
        Launch();
        SoundManager first = Scene0.Sound;
        Run("start", "wait 1", "home");
        // After "home" reloads the scene, the singleton still holds the first SoundManager. The
        // reloaded scene's own SoundManager compares equal to null, and the first one keeps
        // playing.
        Assert.Same(first, Singleton<SoundManager>.SharedInstance);
        Assert.True(first != null);
        Assert.True(Scene0.Sound == null);
        Assert.True(Scene0.Ui.PanelGameStart.activeSelf);
        Assert.Equal(0, Time.timeScale);
        Assert.True(first.SongAudioSource.isPlaying);

        // With sound off stored, the duplicate that the reload makes must not touch its destroyed sources.
        Run("sound", "home");
        Assert.True(Scene0.Ui.PanelGameStart.activeSelf);
        Assert.True(first.IsSoundOff);
        Assert.False(first.SongAudioSource.isPlaying);
    }

    [Fact]
    public void PauseFreezesAndIgnoresCollisionsUntilContinue()
    {
        Launch();
        Run("start", "wait 5", "pause", "hit");
        Assert.Equal(0, Time.timeScale);
        Assert.True(Scene0.Ui.PanelPauseGame.activeSelf);
        Assert.True(Scene0.Player.IsPauseGame && Scene0.Map.IsPauseGame);
        Assert.False(Scene0.Player.IsGameOver);
        float nearest = Program.Obstacles()[0];

        Run("continue");
        Assert.Equal(1, Time.timeScale);
        Assert.False(Scene0.Ui.PanelPauseGame.activeSelf);
        Assert.False(Scene0.Player.IsPauseGame || Scene0.Map.IsPauseGame);
        Assert.True(Program.Obstacles()[0] < nearest);
    }

    [Fact]
    public void SoundOffIsStoredAndReadAtTheNextLaunch()
    {
        // A temporary prefs file stands in for persistent storage. The second Host.Reset with the
        // same file acts as a relaunch that must read back the stored sound-off flag.
        string prefs = Path.GetTempFileName();
        Host.UsePrefsFile(prefs);
        Launch();
        Run("sound");
        Assert.Same(Scene0.Ui.SpriteSound[1], Scene0.Ui.ImgSound.sprite);
        Assert.False(Scene0.Sound.SongAudioSource.isPlaying);

        Host.Reset();
        Host.UsePrefsFile(prefs);
        Launch();
        Assert.Same(Scene0.Ui.SpriteSound[1], Scene0.Ui.ImgSound.sprite);
        Assert.Same(Scene0.Ui.SpriteSound[1], Scene0.Ui.ImgSoundInGame.sprite);
        Assert.False(Scene0.Sound.SongAudioSource.isPlaying);

        Run("sound");
        Assert.Same(Scene0.Ui.SpriteSound[0], Scene0.Ui.ImgSoundInGame.sprite);
        Assert.True(Scene0.Sound.SongAudioSource.isPlaying);
        // Turning sound back on stores 0 under the sound-off key.
        Assert.Equal(0, PlayerPrefs.GetInt(PlayerPrefsVar.IS_SOUND_OFF));
        File.Delete(prefs);
    }

    [Fact]
    public void ModeSwitchesTheCameraAndButtonsBetween3DAnd2D()
    {
        Launch();
        Run("mode");
        // 3D mode puts the camera at (-14, 1, -8) and shows the 3D pause and score buttons. 2D
        // mode puts it at (0, 10, -10), and the mode sprite index flips from 0 to 1.
        AssertAt(-14, 1, -8, Camera.main.transform.position);
        Assert.True(Scene0.Ui.BtnPause3D.activeSelf && Scene0.Ui.BtnScore3D.activeSelf);
        Assert.False(Scene0.Ui.BtnPause2D.activeSelf || Scene0.Ui.BtnScore2D.activeSelf);
        Assert.Same(Scene0.Ui.SpriteSwitchMode[0], Scene0.Ui.BtnSwitchMode.image.sprite);

        Run("mode");
        AssertAt(0, 10, -10, Camera.main.transform.position);
        Assert.True(Scene0.Ui.BtnPause2D.activeSelf && Scene0.Ui.BtnScore2D.activeSelf);
        Assert.False(Scene0.Ui.BtnPause3D.activeSelf || Scene0.Ui.BtnScore3D.activeSelf);
        Assert.Same(Scene0.Ui.SpriteSwitchMode[1], Scene0.Ui.BtnSwitchMode.image.sprite);
    }

    [Fact]
    public void LeaderboardSignsInWhenNeededThenShowsAndPostsTheScore()
    {
        Launch();
        Assert.Contains("[Play Games] leaderboards", Run("leaderboard"));
        Assert.True(Social.localUser.authenticated);
        // After sign-out, two seconds of play give a score to post. Posting must sign in again
        // first, which the "Login Success" line shows, followed directly by the score.
        Run("signout", "start", "wait 2");
        Assert.False(Social.localUser.authenticated);

        string score = Scene0.Ui.TxtScore.text;
        string log = Run("post");
        Assert.Contains("Login Success" + score, log);
        Assert.Contains("leaderboard LEADERBOARD_HIGH_SCORE_ID, best score: " + score, log);
    }

    [Fact]
    public void FailedSignInIsOnlyLogged()
    {
        Launch();
        ((PlayGamesPlatform)Social.Active).RefuseSignIn = true;
        string log = Run("post", "leaderboard");
        // With sign-in refused, one log line carries a trailing 1 and another ends right after
        // "Login failed". Neither the leaderboard UI nor a score report is reached.
        Assert.Contains("Login failed1", log);
        Assert.Contains("Login failed" + Environment.NewLine, log);
        Assert.DoesNotContain("[Play Games] leaderboard", log);
        Assert.False(Social.localUser.authenticated);
    }

    [Fact]
    public void IntroClipDisablesThePlaneAnimatorAfterFiveSecondsOfGameTime()
    {
        Launch();
        Animator animator = Scene0.Player.GetComponent<Animator>();
        // The ten seconds waited before start pass while time is frozen, so only game time after
        // start counts: 4.9 seconds leaves the animator on, 5.0 turns it off.
        Run("wait 10", "start", "wait 4.9");
        Assert.True(animator.enabled);
        Run("wait 0.1");
        Assert.False(animator.enabled);
    }

    [Fact]
    public void SoundManagerSetsVolumesAndResumesOnlyWhileSoundIsOn()
    {
        Launch();
        SoundManager sound = Singleton<SoundManager>.SharedInstance;
        sound.SetVolumeSong(0.5f);
        sound.SetVolumeSfx(0.25f);
        Assert.Equal(0.5f, sound.SongAudioSource.volume);
        Assert.Equal(0.25f, sound.SfxAudioSource.volume);

        sound.PlaySfx(sound.SfxCrashPlane);
        sound.PauseGameSound();
        Assert.False(sound.SongAudioSource.isPlaying || sound.SfxAudioSource.isPlaying);
        // ContinueGameSound resumes both sources only while IsSoundOff is false. With it set, both
        // stay paused.
        sound.ContinueGameSound();
        Assert.True(sound.SongAudioSource.isPlaying && sound.SfxAudioSource.isPlaying);

        sound.PauseGameSound();
        sound.IsSoundOff = true;
        sound.ContinueGameSound();
        Assert.False(sound.SongAudioSource.isPlaying || sound.SfxAudioSource.isPlaying);
    }

    [Fact]
    public void BannerIsRequestedAtLaunchThenShowsAndHides()
    {
        Launch();
        AdmobController admob = Scene0.Ui.AdmobControllerScript;
        // ShowBanner and HideBanner are checked only by the lines they log.
        Assert.Contains("[Ads] banner shown at Bottom", Output(admob.ShowBanner));
        Assert.Contains("[Ads] banner hidden", Output(admob.HideBanner));
    }
}
