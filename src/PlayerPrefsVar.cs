/*
 * Holds the PlayerPrefs key under which the sound-off choice is stored.
 */
using UnityEngine;

public static class PlayerPrefsVar {

    public const string IS_SOUND_OFF = "IS_SOUND_OFF";
}
