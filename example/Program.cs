// The start: does the engine's part for the game's scripts. It loads scene 0, then applies one typed
// command a line, as Unity applies a click or a touch, and writes the game's state after each.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Program
{
    public const float Step = 1f / 60;
    const string Commands = "commands: start, pause, continue, restart, home, sound, mode, leaderboard, post, "
        + "signout, press, release, hit, wait S (seconds), quit";

    public static void Main()
    {
        Host.UsePrefsFile("PlayerPrefs.txt");
        Scene0.Load();
        Console.WriteLine(State());
        string line;
        while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
        {
            Console.WriteLine(Apply(line.Trim()) ? State() : Commands);
        }
    }

    /// <summary>
    /// Applies one command within a frame of 1/60 s; wait S runs frames for S seconds. Returns false,
    /// changing nothing, for an unknown command.
    /// </summary>
    public static bool Apply(string command)
    {
        string[] words = command.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 2 && words[0] == "wait"
            && double.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out double seconds))
        {
            for (int frame = 0; frame < Math.Round(seconds / Step); frame++)
            {
                Host.Frame(Step);
            }
            return true;
        }
        GameUIManager ui = Scene0.Ui;
        Action action = command switch
        {
            "start" => ui.OnBtnGameStart_Click,
            "pause" => ui.OnBtnPauseGame_Click,
            "continue" => ui.OnBtnContinueGame_Click,
            "restart" => ui.RestartGame,
            "home" => ui.ReturnGameHome,
            "sound" => ui.OnBtnSound_Click,
            "mode" => ui.OnBtnSwitchMode_Click,
            "leaderboard" => ui.OnBtnShowAllLeaderboard_Click,
            "post" => ui.OnBtnPostYourScore_Click,
            "signout" => ui.leaderboardScript.OnLogOut,
            "press" => Host.Press,
            "release" => Host.Release,
            // The stand-in has no physics: the plane's collision is reported as the engine would.
            "hit" => () => Scene0.Player.OnCollisionEnter(new Collision()),
            _ => null
        };
        if (action == null)
        {
            return false;
        }
        action();
        Host.Frame(Step);
        return true;
    }

    /// <summary>
    /// The z of each obstacle in play: the active objects under the map's two parents.
    /// </summary>
    public static List<float> Obstacles()
    {
        return Host.Objects
            .Where(o => o.activeSelf && (o.transform.parent == Scene0.Map.ParentUp || o.transform.parent == Scene0.Map.ParentDown))
            .Select(o => o.transform.position.z).OrderBy(z => z).ToList();
    }

    static string State()
    {
        GameUIManager ui = Scene0.Ui;
        string panel = ui.PanelGameOver.activeSelf ? "game over" : ui.PanelInGame.activeSelf ? "in game" : "start";
        List<float> obstacles = Obstacles();
        return string.Format(CultureInfo.InvariantCulture,
            "[{0}{1}] time x{2} | score {3} | plane y {4:0.00} | obstacles {5}, nearest z {6} | speed {7} | sound {8} | music {9} | {10}",
            panel, ui.PanelPauseGame.activeSelf ? ", paused" : "", Time.timeScale, ui.TxtScore.text,
            Scene0.Player.transform.position.y, obstacles.Count,
            obstacles.Count == 0 ? "-" : obstacles[0].ToString("0.00", CultureInfo.InvariantCulture),
            Scene0.Map.SpeedMap, ui.ImgSound.sprite.name,
            Singleton<SoundManager>.SharedInstance.SongAudioSource.isPlaying ? "playing" : "stopped",
            ui.BtnPause3D.activeSelf ? "3D" : "2D");
    }
}
