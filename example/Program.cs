// Plays the Unity engine's part for the scripts in src/, on the stand-in: builds each scene's
// objects with their inspector values, calls Awake and Start, runs frames with the frame's touches,
// calls the methods that the menu's UI buttons call, and builds the next scene when a level loads.
using System;
using System.Collections.Generic;
using UnityEngine;

// The scripts of the current scene, in the order they were added; Call sends each message to them
// in this order.
var behaviours = new List<MonoBehaviour>();
// A marker object for the built scene. Application.LoadLevel destroys every scene object, so
// afterwards anchor tests false and Scene knows to build again.
GameObject anchor = null;
MainMenuMusic music = null;
MainMenuSound sound = null;
MainMenuBtns play = null;
PauseButton pause = null;
GameObject menu = null, prop = null;

// Only scripts added here are registered for messages; components created through the GameObject
// constructor get none.
T Add<T> (GameObject go) where T : MonoBehaviour, new() {
    var b = go.AddComponent<T>();
    behaviours.Add(b);
    return b;
}

// A GUI button covering the square of side 50 at x, with blank idle and pressed textures.
GUITexture Button (float x, out Texture2D[] textures) {
    textures = new[] { new Texture2D { name = "idle" }, new Texture2D { name = "pressed" } };
    var button = new GameObject("Button", typeof(GUITexture)).GetComponent<GUITexture>();
    button.pixelInset = new Rect(x, 0, 50, 50);
    return button;
}

// Unity calls these messages on the scripts of active objects that have them.
void Call (string message) {
    // GetMethod with no binding flags finds public methods only, and the null-conditional skips
    // scripts that lack the message.
    foreach (var b in behaviours.ToArray())
        if (b.gameObject.active) b.GetType().GetMethod(message)?.Invoke(b, null);
}

void Scene () {
    // Scene runs after every frame but rebuilds only once a level load has destroyed the anchor.
    if (anchor) return;
    // The old scene's scripts get OnDisable before the list is cleared, while their objects are
    // still flagged active.
    Call("OnDisable");
    behaviours.Clear();
    anchor = new GameObject("Scene");
    if (Application.loadedLevel == 0) {
        music = Add<MainMenuMusic>(new GameObject("Music", typeof(AudioSource)));
        music.SoundOnImage = new GameObject("MusicOn");
        sound = Add<MainMenuSound>(new GameObject("Sound", typeof(AudioSource)));
        sound.SoundOnImage = new GameObject("SoundOn");
        sound.carAudio1 = new GameObject("carAudio1", typeof(AudioSource));
        sound.carAudio2 = new GameObject("carAudio2", typeof(AudioSource));
        sound.carAudio3 = new GameObject("carAudio3", typeof(AudioSource));
        sound.carAudio4 = new GameObject("carAudio4", typeof(AudioSource));
        sound.carAudio5 = new GameObject("carAudio5", typeof(AudioSource));
        sound.carMusicSound = new GameObject("carMusicSound", typeof(AudioSource));
        play = Add<MainMenuBtns>(new GameObject("Play", typeof(AudioSource)));
        play.Loading = new GameObject("Loading", typeof(GUITexture));
        // Call skips inactive objects, so the loading sprite gets no Awake, Start or Update here;
        // the main program drives its Update by hand.
        play.Loading.active = false;
        Add<AnimateLoadingSprite>(play.Loading);
    } else {
        Add<GameMain>(new GameObject("MAIN"));
        pause = Add<PauseButton>(new GameObject("PauseButton", typeof(AudioSource)));
        // The pause button sits at x 0, so a touch at 0 lands at (10, 10) inside it.
        pause.pausebutton = Button(0, out pause.pausebutton_tex);
        pause.click = new AudioClip();
        pause.pauseMenu = menu = new GameObject("PauseMenu", typeof(AudioSource));
        // Because the menu starts inactive, its pauseMenu scripts get no messages until it is
        // shown.
        menu.active = false;
        // The pause menu's buttons at x 100, 200, 300; the game-over menu's at 400, 500.
        foreach (pouseBtn type in Enum.GetValues<pouseBtn>()) {
            var b = Add<pauseMenu>(menu);
            b.BtnType = type;
            b.replay = Button(100 + 100 * (int)type, out b.replay_tex);
            b.click = pause.click;
            b.e = menu;
            b.Pousebutton = pause.gameObject;
        }
        // The game-over menu is left active, so its buttons get Awake, Start and Update from the
        // start.
        var gameOver = new GameObject("GameOverMenu", typeof(AudioSource));
        foreach (gameOverBtn type in Enum.GetValues<gameOverBtn>()) {
            var b = Add<GameOverMenu>(gameOver);
            b.BtnType = type;
            b.replay = Button(400 + 100 * (int)type, out b.replay_tex);
            b.click = pause.click;
            b.Pousebutton = pause.gameObject;
        }
        prop = Add<Rotate>(new GameObject("Prop")).gameObject;
        Add<ShowFps>(new GameObject("Fps"));
    }
    Call("Awake");
    Call("Start");
    Console.WriteLine($"-- level {Application.loadedLevel} loaded, its scene built");
}

void Show (string step) {
    // Pads the step to 28 columns so the state columns line up.
    Console.Write($"{step,-28} level {Application.loadedLevel} | ");
    if (Application.loadedLevel == 0)
        Console.WriteLine($"music {music.GetComponent<AudioSource>().isPlaying}, icon {music.SoundOnImage.active}"
            + $" | sound {PlayerPrefs.GetInt("Sound", 1)}, icon {sound.SoundOnImage.active},"
            + $" car audio {sound.carAudio1.active}, music {sound.carMusicSound.active} | loading {play.Loading.active}");
    else
        Console.WriteLine($"timeScale {Time.timeScale}, pause {pause.pausebutton.texture?.name},"
            + $" menu {menu.active}, button {pause.gameObject.active}, prop y {prop.transform.eulerAngles.y:f1},"
            + $" fps '{GameObject.Find("FPS Display")?.guiText.text}', clicks {pause.GetComponent<AudioSource>().oneShots.Count}");
}

// One frame of a quarter second, with a touch at x (or none), then the next scene if a level loaded.
void Frame (string step, float x = -1, TouchPhase phase = TouchPhase.Began) {
    // deltaTime is scaled by timeScale, so while paused Time.time stops but realtimeSinceStartup
    // still grows.
    Time.Advance(0.25f);
    // The touch is offset by 10 into the 50-pixel square. For example, x 200 gives (210, 10),
    // inside the inset from 200 to 250. A negative x means no touch.
    Input.touches = x < 0 ? new Touch[0] : new[] { new Touch { phase = phase, position = new Vector2(x + 10, 10) } };
    Call("Update");
    Scene();
    if (step != null) Show(step);
}

Console.WriteLine($"image-effect enums: Background {(int)BokehDestination.Background}, VeryHigh {(int)DofBlurriness.VeryHigh},"
    + $" Low {(int)DofResolution.Low}, DLAA {(int)AAMode.DLAA}");
// loadedLevel starts at 0, so the first scene is the main menu.
Scene();
Show("main menu");
music.musicOnoff();
Show("music button");
music.OnActionUp();
Show("music OnActionUp");
sound.SoundONoff();
Show("sound button");
sound.SoundONoff();
Show("sound button");
sound.OnActionUp();
Show("sound OnActionUp");
sound.OnActionUp();
Show("sound OnActionUp");

play.playGame();
Console.WriteLine($"{"play button",-28} level {Application.loadedLevel} | loading {play.Loading.active}");
// The loading sprite runs while the race loads.
var sprite = play.Loading.GetComponent<AnimateLoadingSprite>();
for (int i = 0; i < 3; i++) {
    Time.Advance(0.25f);
    sprite.Update();
    Console.WriteLine($"{"loading frame",-28} time {Time.time:f2} | offset {sprite.offset.x}, {sprite.offset.y}");
}
// The race scene is built only if playGame's load destroyed the anchor.
Scene();
Show("race");
// Four frames pass silently, and only the fifth is shown.
for (int i = 0; i < 5; i++) Frame(i < 4 ? null : "five frames");
// The touch at (710, 10) lies past every button, the last of which ends at 550.
Frame("touch beside the buttons", 700);
Frame("pause button touched", 0);
Frame("touch ended", 0, TouchPhase.Ended);
for (int i = 0; i < 5; i++) Frame(i < 4 ? null : "five frames paused");
Frame("resume touched", 100);
// This frame's state is not shown. It touches the pause button again so that the pause menu's next
// button can be touched.
Frame(null, 0);
Frame("pause; replay touched", 200);
Frame(null, 0);
Frame("pause; main menu touched", 300);
// playGame is called directly, as a UI button would call it, and Scene then builds the race again
// for the game-over buttons at 400 and 500.
play.playGame();
Scene();
Frame("play; game-over replay", 400);
Frame("game-over main menu", 500);
