/*
 * Pins the integer values of nine image-effect enum members in one array comparison, so
 * renumbering or reordering any of them fails this test.
 */
using Xunit;

public class EnumTests {
    [Fact]
    public void ImageEffectEnumsKeepTheirValues () {
        Assert.Equal(new[] { 6, 1, 3, 2, 4, 4, 2, 2, 1 }, new[] { (int)AAMode.DLAA,
            (int)BloomScreenBlendMode.Add, (int)BokehDestination.BackgroundAndForeground,
            (int)Dof34QualitySetting.BackgroundAndForeground, (int)DofBlurriness.VeryHigh,
            (int)DofResolution.Low, (int)HDRBloomMode.Off, (int)LensflareStyle34.Combined,
            (int)TweakMode34.Complex });
    }
}
