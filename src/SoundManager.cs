using UnityEngine;
using UnityEngine.UI;

public class SoundManager : Singleton<SoundManager> {
    public AudioSource SongAudioSource;
    public AudioSource SfxAudioSource;
    public AudioClip BackgroundMusic;
    public AudioClip SfxCrashPlane;
    private bool isSoundOff; // trạng thái âm thanh tắt

    //getter setter của biến trạng thái âm thanh
    public bool IsSoundOff {
        get { return isSoundOff; }
        // Only sets the flag; clips already playing keep playing, and it takes effect on the next
        // play or resume.
        set { isSoundOff = value; }
    }

    protected override void Awake() {
        base.Awake();
        // A duplicate has just been destroyed by base.Awake, its audio sources with it.
        if (sharedInstance == this) {
            Initialize();
        }
    }

    //khởi tạo
    void Initialize() {
        // A missing key reads as 0, so sound starts on; any positive stored value mutes.
        if (PlayerPrefs.GetInt(PlayerPrefsVar.IS_SOUND_OFF) > 0) {
            isSoundOff = true;
            StopAllSound();
        }
        else {
            isSoundOff = false;
        }
    }

    public void PauseGameSound() {
        SfxAudioSource.Pause();
        SongAudioSource.Pause();
    }

    public void ContinueGameSound() {
        // Pausing always happens, but resuming is skipped while sound is off.
        if (!isSoundOff) {
            SongAudioSource.UnPause();
        }

        if (!isSoundOff) {
            SfxAudioSource.UnPause();
        }
    }

    // đặt âm lượng nhạc nền
    public void SetVolumeSong(float volume) {
        SongAudioSource.volume = volume;
    }

    // đặt âm lượng hiệu ứng
    public void SetVolumeSfx(float volume) {
        SfxAudioSource.volume = volume;
    }

    // phát nhạc nền
    public void PlaySong(AudioClip song) {
        if (!isSoundOff) {
            SongAudioSource.clip = song;
            SongAudioSource.Play();
        }
    }

    // phát nhạc hiệu ứng
    public void PlaySfx(AudioClip sfx) {
        if (!isSoundOff) {
            // One-shots overlap instead of replacing the current clip.
            SfxAudioSource.PlayOneShot(sfx);
        }
    }
    public void StopAllSound() {
        SongAudioSource.Stop();
        SfxAudioSource.Stop();
    }
}
