/*
 * Exercises the main menu's play, music and sound buttons. Each test builds the script on an
 * object with an AudioSource, wires the objects it shows or hides, calls Awake and then the
 * handlers in turn, and reads isPlaying, the active flags and the flags saved under "Music" and
 * "Sound". SceneTest empties PlayerPrefs, so an unsaved flag reads as the default 1 passed in
 * these asserts.
 */
using UnityEngine;
using Xunit;

public class MainMenuTests : SceneTest {
    static MainMenuMusic Music () {
        var music = Add<AudioSource>("Music").gameObject.AddComponent<MainMenuMusic>();
        music.SoundOnImage = new GameObject("MusicOn");
        return music;
    }

    /// <summary>
    /// The sound toggle drives seven objects, all of which are expected to match the sound flag.
    /// </summary>
    static MainMenuSound Sound () {
        var sound = Add<AudioSource>("Sound").gameObject.AddComponent<MainMenuSound>();
        sound.SoundOnImage = new GameObject("SoundOn");
        sound.carAudio1 = new GameObject("carAudio1");
        sound.carAudio2 = new GameObject("carAudio2");
        sound.carAudio3 = new GameObject("carAudio3");
        sound.carAudio4 = new GameObject("carAudio4");
        sound.carAudio5 = new GameObject("carAudio5");
        sound.carMusicSound = new GameObject("carMusicSound");
        return sound;
    }

    static void AssertSound (MainMenuSound sound, bool on) {
        var objects = new[] { sound.SoundOnImage, sound.carAudio1, sound.carAudio2, sound.carAudio3,
            sound.carAudio4, sound.carAudio5, sound.carMusicSound };
        Assert.All(objects, o => Assert.Equal(on, o.active));
    }

    [Fact]
    public void PlayShowsLoadingAndLoadsTheRace () {
        var play = Add<MainMenuBtns>("Play");
        play.Loading = new GameObject("Loading");
        // Starting inactive lets the assert below show that playGame turned Loading on.
        play.Loading.active = false;
        play.playGame();
        Assert.True(play.Loading.active);
        Assert.Equal(1, Application.loadedLevel);
        // Application.LoadLevel empties the scene list, so Find missing "Play" shows the menu
        // scene was unloaded.
        Assert.Null(GameObject.Find("Play"));
    }

    // Unsaved, music is on; saved off, Awake stops it. Either way the buttons flip from there.
    [Theory]
    [InlineData(true)]
    [InlineData(false)]
    public void MusicFollowsTheSavedFlagAndToggles (bool on) {
        var music = Music();
        var source = music.GetComponent<AudioSource>();
        // Saving 0 and starting playback first lets the test see Awake stop a source that was
        // already playing.
        if (!on) {
            PlayerPrefs.SetInt("Music", 0);
            source.Play();
        }
        music.Awake();
        Assert.Equal(on, source.isPlaying);
        Assert.Equal(on, music.SoundOnImage.active);

        music.musicOnoff();
        Assert.Equal(on ? 0 : 1, PlayerPrefs.GetInt("Music", 1));
        Assert.Equal(!on, source.isPlaying);
        Assert.Equal(!on, music.SoundOnImage.active);

        // OnActionUp is expected to flip the saved flag and playback back, while SoundOnImage
        // keeps the state musicOnoff set.
        music.OnActionUp();
        Assert.Equal(on ? 1 : 0, PlayerPrefs.GetInt("Music", 1));
        Assert.Equal(on, source.isPlaying);
        Assert.Equal(!on, music.SoundOnImage.active);
    }

    [Fact]
    public void SoundOnLeavesTheSceneAndSoundONoffFlipsItsObjects () {
        var sound = Sound();
        var source = sound.GetComponent<AudioSource>();
        // With nothing saved, a source already playing must still be playing after Awake.
        source.Play();
        sound.Awake();
        Assert.True(source.isPlaying);
        AssertSound(sound, true);

        sound.SoundONoff();
        Assert.Equal(0, PlayerPrefs.GetInt("Sound", 1));
        Assert.False(source.isPlaying);
        AssertSound(sound, false);

        sound.SoundONoff();
        Assert.Equal(1, PlayerPrefs.GetInt("Sound", 1));
        AssertSound(sound, true);

        // OnActionUp saves the flag flipped from 1 to 0 but leaves the seven objects as they were.
        sound.OnActionUp();
        Assert.Equal(0, PlayerPrefs.GetInt("Sound", 1));
        AssertSound(sound, true);
    }

    [Fact]
    public void SavedSoundOffSilencesOnAwake () {
        // Saved before Awake, the 0 silences the playing source and hides all seven objects;
        // OnActionUp then flips the saved flag to 1 without showing them.
        PlayerPrefs.SetInt("Sound", 0);
        var sound = Sound();
        var source = sound.GetComponent<AudioSource>();
        source.Play();
        sound.Awake();
        Assert.False(source.isPlaying);
        AssertSound(sound, false);

        sound.OnActionUp();
        Assert.Equal(1, PlayerPrefs.GetInt("Sound", 1));
        AssertSound(sound, false);
    }
}
