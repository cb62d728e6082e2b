/*
 * Tests the race scene's pause button, pause menu and game-over menu through simulated touches.
 * The constructor builds the scene afresh for each test; each GUI button covers a 50-pixel square
 * at its x, and Touch puts the point at x + 10, 10, inside the button at that x and outside one
 * 100 away. Tests call Update on the scripts frame by frame and read the pressed texture, the
 * clicks played, the menu's active flag, Time.timeScale and the loaded level.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// The race scene: "MAIN", the pause button at x 0 and the hidden pause menu.
/// </summary>
public class RaceTests : SceneTest {
    readonly PauseButton pause;
    readonly GameObject menu;

    public RaceTests () {
        // Level 1 is the race; since loadedLevel is already 1, the replay case can only tell a
        // reload by "MAIN" vanishing from the scene.
        Application.LoadLevel(1);
        // GameMain.doPaoused on this object sets timeScale to 0 when paused and to 1 otherwise.
        Add<GameMain>("MAIN");
        pause = Add<AudioSource>("PauseButton").gameObject.AddComponent<PauseButton>();
        pause.pausebutton = Button("PauseImage", 0, out pause.pausebutton_tex);
        pause.click = new AudioClip();
        pause.pauseMenu = menu = new GameObject("PauseMenu");
        menu.AddComponent<AudioSource>();
        // Hidden at first, so the assert that it is active shows the pause button opened it.
        menu.active = false;
    }

    pauseMenu MenuButton (pouseBtn type, float x) {
        // Each menu button is a component of the menu object, so its clicks land in the menu's
        // AudioSource; e and Pousebutton give it the menu to hide and the pause button to show
        // again.
        var b = menu.AddComponent<pauseMenu>();
        b.BtnType = type;
        b.replay = Button(type.ToString(), x, out b.replay_tex);
        b.click = new AudioClip();
        b.e = menu;
        b.Pousebutton = pause.gameObject;
        return b;
    }

    [Fact]
    public void PauseButtonPausesTheGame () {
        Touch(TouchPhase.Began, 0);
        pause.Update();
        // The pressed texture is index 1; the Ended touch below brings back index 0.
        Assert.Same(pause.pausebutton_tex[1], pause.pausebutton.texture);
        Assert.Equal(new[] { pause.click }, pause.GetComponent<AudioSource>().oneShots);
        Assert.True(menu.active);
        Assert.Equal(0, Time.timeScale);

        Touch(TouchPhase.Ended, 0);
        pause.Update();
        Assert.Same(pause.pausebutton_tex[0], pause.pausebutton.texture);
    }

    [Fact]
    public void PauseButtonIgnoresOtherTouchesAndClicksOnlyWithSound () {
        // A frame with no touches must change nothing; the next touch lands at 110, outside the 0
        // to 50 button, so the texture is never set.
        pause.Update();
        Touch(TouchPhase.Began, 100);
        pause.Update();
        Assert.Null(pause.pausebutton.texture);
        Assert.False(menu.active);
        Assert.Equal(1, Time.timeScale);

        // With sound saved off, the pause still happens but no click is played.
        PlayerPrefs.SetInt("Sound", 0);
        Touch(TouchPhase.Began, 0);
        pause.Update();
        Assert.Empty(pause.GetComponent<AudioSource>().oneShots);
        Assert.Equal(0, Time.timeScale);
    }

    [Fact]
    public void ResumeHidesTheMenuAndResumesTheGame () {
        var resume = MenuButton(pouseBtn.resume, 100);
        Touch(TouchPhase.Began, 0);
        pause.Update();
        // Deactivated so the assert below shows that resume brings it back.
        pause.gameObject.active = false;
        Assert.Equal(0, Time.timeScale);

        Touch(TouchPhase.Began, 100);
        resume.Update();
        Assert.Equal(new[] { resume.click }, menu.GetComponent<AudioSource>().oneShots);
        Assert.False(menu.active);
        Assert.True(pause.gameObject.active);
        Assert.Equal(1, Time.timeScale);
    }

    // The button clicked, normal speed is back, and the level was loaded afresh.
    static void AssertLoaded (AudioSource source, AudioClip click, int level) {
        Assert.Equal(new[] { click }, source.oneShots);
        Assert.Equal(1, Time.timeScale);
        Assert.Equal(level, Application.loadedLevel);
        // Application.LoadLevel empties the scene list, so "MAIN" missing shows the level was
        // loaded again.
        Assert.Null(GameObject.Find("MAIN"));
    }

    [Theory]
    [InlineData(pouseBtn.replay, 1)]
    [InlineData(pouseBtn.mainMenu, 0)]
    public void PauseMenuLoadsTheLevelAtNormalSpeed (pouseBtn type, int level) {
        var button = MenuButton(type, 100);
        // Pausing first leaves timeScale at 0, so the assert of 1 shows the menu restored normal
        // speed before loading.
        Touch(TouchPhase.Began, 0);
        pause.Update();

        Touch(TouchPhase.Began, 100);
        button.Update();
        AssertLoaded(menu.GetComponent<AudioSource>(), button.click, level);
    }

    [Theory]
    [InlineData(gameOverBtn.replay, 1)]
    [InlineData(gameOverBtn.mainMenu, 0)]
    public void GameOverMenuLoadsTheLevelAtNormalSpeed (gameOverBtn type, int level) {
        var button = Add<AudioSource>("GameOver").gameObject.AddComponent<GameOverMenu>();
        button.BtnType = type;
        button.replay = Button("GameOverButton", 100, out button.replay_tex);
        button.click = new AudioClip();
        // Set to 0 so the assert of 1 shows the game-over menu restores normal speed.
        Time.timeScale = 0;

        Touch(TouchPhase.Began, 100);
        button.Update();
        // The touched button is left showing its pressed texture.
        Assert.Same(button.replay_tex[1], button.replay.texture);
        AssertLoaded(button.GetComponent<AudioSource>(), button.click, level);
    }
}
