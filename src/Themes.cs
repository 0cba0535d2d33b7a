/// <summary>
/// Themes; their names also name ThemeControl's scenery objects, in this order.
/// </summary>
public enum Themes { NIC, Gniecenie, Kolekcja, Photo, Aukcja, Wypalanie, Malowanie }
