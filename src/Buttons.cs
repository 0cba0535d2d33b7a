/// <summary>
/// Menu buttons. The host parses input words against these names, and their numbers count from
/// UstawMnie as 0, so 3 is Create.
/// </summary>
public enum Buttons
{
	UstawMnie, MainMenu, Back, Create, Shop, YourCollection, EmailBox, About, PottryPage, BuyFull, QuitGame, News,
	Buy, PrintShop, Comunity, Gallery, Auction, SellOrdered, DestroyPot, SellDone, Reset, Burn, BurnDone, Ready, Undo,
	GlinkaSelector, BrushesSelector, ColorsSelector, OrnametSelector, NextMail, PrevMail, Yes, No, PotteryPageHotPot,
	OnlineHelp, MoreGames, MuteSound, AdresWWW, LanguageMenuButton, LanguageButton1, LanguageButton2, LanguageButton3,
	LanguageButton4, LanguageButton5, LanguageButton6, LanguageButton7, LanguageButton8, LanguageButton9
}
