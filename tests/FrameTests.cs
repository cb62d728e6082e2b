/*
 * Drives three per-frame scripts by hand: each step calls Time.Advance and then Update, so the
 * script sees the time, deltaTime and realtimeSinceStartup that Advance left. Advance multiplies
 * deltaTime by timeScale but adds the raw seconds to realtimeSinceStartup, which is how these
 * tests tell scaled time from real time.
 */
using UnityEngine;
using Xunit;

public class FrameTests : SceneTest {
    [Fact]
    public void LoadingSpriteFollowsTheCellAndWraps () {
        var sprite = Add<GUITexture>("Loading").gameObject.AddComponent<AnimateLoadingSprite>();
        sprite.transform.position = new Vector3(1, 2, 3);
        // Time is now 0.65 s, which the test takes as cell 6; at a quarter of the sheet per cell,
        // column 2 gives an x offset of 0.5 and row 1 a y offset of 0.5.
        Time.Advance(0.65f);
        sprite.Update();
        // Cell 6 of a 4 x 4 sheet: column 2, row 1.
        Assert.Equal(0.5f, sprite.offset.x);
        Assert.Equal(0.5f, sprite.offset.y);
        Assert.Equal(0f, sprite.transform.position.x);
        Assert.Equal(0f, sprite.transform.localScale.y);
        var inset = sprite.GetComponent<GUITexture>().pixelInset;
        Assert.Equal(new[] { 50f, 50f, 100f, 100f }, new[] { inset.x, inset.y, inset.width, inset.height });

        // Time is now 0.65 + 1.1 = 1.75 s; row 0 gives a y offset of 0.75, so y falls as the row
        // rises.
        Time.Advance(1.1f);
        sprite.Update();
        // Cell 17 wraps to cell 1: column 1, row 0.
        Assert.Equal(0.25f, sprite.offset.x);
        Assert.Equal(0.75f, sprite.offset.y);
    }

    [Fact]
    public void RotateTurnsWithScaledTimeOnly () {
        var rotate = Add<Rotate>("Prop");
        rotate.Start();
        // With timeScale 1, deltaTime is 0.5, so 5 degrees means 10 degrees per second of scaled
        // time.
        Time.Advance(0.5f);
        rotate.Update();
        Assert.Equal(5f, rotate.transform.eulerAngles.y);

        Time.timeScale = 0;
        // Advance now sets deltaTime to 0, so the angle must not move.
        Time.Advance(0.5f);
        rotate.Update();
        Assert.Equal(5f, rotate.transform.eulerAngles.y);
    }

    [Fact]
    public void FpsShowsAfterEachRealSecondWhilePausedUntilDisabled () {
        var fps = Add<ShowFps>("Fps");
        // Time.time stays 0 throughout; only realtimeSinceStartup moves, reaching 1.0 after two
        // frames and 1.5 after the third, when the display first appears.
        Time.timeScale = 0;
        fps.Start();
        Time.Advance(0.5f);
        fps.Update();
        Time.Advance(0.5f);
        fps.Update();
        Assert.Null(GameObject.Find("FPS Display"));

        Time.Advance(0.5f);
        fps.Update();
        var display = GameObject.Find("FPS Display");
        Assert.Equal(HideFlags.HideAndDontSave, display.hideFlags);
        // Half a real second per frame gives 500 ms per frame and 2 frames per second.
        Assert.Equal("500.0ms 2.00FPS", display.guiText.text);
        Assert.Equal(new[] { 5f, 55f }, new[] { display.guiText.pixelOffset.x, display.guiText.pixelOffset.y });

        fps.OnDisable();
        // The implicit bool test is false for a destroyed object even though the reference is
        // still held.
        Assert.False(display);
        Assert.Null(GameObject.Find("FPS Display"));
    }
}
