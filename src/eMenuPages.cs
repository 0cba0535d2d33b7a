/// <summary>
/// Page names, in the order in which BuildScene creates the pages.
/// </summary>
public enum eMenuPages
{
	MainMenu, Modeling, Painting, Collection, Shop, ItemsSelector, About, Burn, Sell, EmailBox, Photo, News, PortalWelcome
}
