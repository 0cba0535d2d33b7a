/// <summary>
/// Page identities that the host gives to MenuPage.IdentyfikatorMenu.
/// </summary>
public enum MenuState
{
	MainMenu, Shop, Collection, About, Modeling, Painting, ItemsSelector, Burn, Auction, OrderPreview, EmailBox, PhotoPage, News, PortalWelcome
}
