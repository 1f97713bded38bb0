/// <summary>
/// The kind of press effect of an OnMouseDownEffect; nothing reads it.
/// </summary>
public enum MyEffectType { None }
