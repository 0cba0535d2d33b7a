/// <summary>
/// Says what ManualItemSelect does with a pick; None leaves the pot unchanged.
/// </summary>
public enum MalowanieMode { None, Material, Wzorki, Farby, Uszy }
