/// <summary>
/// The tool Picker holds; ActivateMode sets it and clears the painting mode.
/// </summary>
public enum ToolMode { None, Gniecenie, Malowanie, Wypalanie }
