/// <summary>
/// Option enums for image effects: anti-aliasing, bloom blending, bokeh, depth of field, HDR bloom,
/// lens flares and tweak mode. Values given explicitly are stored as those integers, so renumbering
/// changes serialized settings.
/// </summary>
[System.Serializable]
public enum AAMode {
  FXAA2,
  FXAA3Console,
  FXAA1PresetA,
  FXAA1PresetB,
  NFAA,
  SSAA,
  DLAA,
  }
[System.Serializable]
public enum BloomScreenBlendMode  {
  Screen,
  Add,  }
[System.Serializable]
public enum BokehDestination  {
  /// <summary>
  /// Background (1) and Foreground (2) combine by bitwise OR into BackgroundAndForeground (3).
  /// </summary>
  Background = 1,
  Foreground = 2,
  BackgroundAndForeground = 3,  }
[System.Serializable]
public enum Dof34QualitySetting  {
  OnlyBackground = 1,
  BackgroundAndForeground = 2,  }
[System.Serializable]
public enum DofBlurriness  {
  Low = 1,
  High = 2,
  VeryHigh = 4,  }
[System.Serializable]
public enum DofResolution  {
  High = 2,
  Medium = 3,
  Low = 4,  }
[System.Serializable]
public enum HDRBloomMode  {
  Auto,
  On,
  Off,  }
[System.Serializable]
public enum LensflareStyle34  {
  Ghosting = 0,
  Anamorphic = 1,
  Combined = 2,  }
[System.Serializable]
public enum TweakMode34  {
  Basic = 0,
  Complex = 1,  }
