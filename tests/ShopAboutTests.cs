/*
 * Tests of the shop, the about page and the main menu links. Links are checked through the console
 * output that Wypisane captures. Several of them appear only after a short delay, and they mark
 * PageUsed in PlayerPrefs.
 */
using UnityEngine;
using Xunit;

public class ShopAboutTests : Gra
{
	[Fact]
	public void ShopBuysWhatTheMoneyCovers()
	{
		SaveGame.Money = 20;
		SaveGame.OrnamentsNo = 4;
		Nacisnij(Buttons.Shop);
		Stan(MenuState.Shop);
		// With 4 ornaments owned, the shop lists items 0 and 1.
		Assert.Equal(new[] { 0, 1 }, ((MenuSelector)menu.ShopPage.GetComponentInChildren(typeof(MenuSelector))).items.ConvertAll(i => i.ID));
		Wybierz(1);
		Nacisnij(Buttons.Buy);
		// Buying item 1 takes the money from 20 to 5 and adds one pattern.
		Assert.Equal(5, SaveGame.Money);
		Assert.Equal(1, SaveGame.WzorkiNo);
		Wybierz(1);
		// With 5 left, the same purchase changes neither the money nor the patterns.
		Nacisnij(Buttons.Buy);
		Assert.Equal(5, SaveGame.Money);
		Assert.Equal(1, SaveGame.WzorkiNo);
		Escape();
		Stan(MenuState.MainMenu);
	}
	
	[Fact]
	public void StoreLinkOpensAfterADelay()
	{
		Nacisnij(Buttons.Shop);
		// The store link is not printed on the press but within the next 0.2 s.
		Assert.DoesNotContain("market://", Wypisane(() => menu.HandleButton(Buttons.BuyFull)));
		Assert.Contains("market://details", Wypisane(() => Program.Play(0.2f)));
		Assert.Equal(1, PlayerPrefs.GetInt("PageUsed"));
	}
	
	[Fact]
	public void MainMenuLinks()
	{
		Nacisnij(Buttons.PottryPage);
		Stan(MenuState.PortalWelcome);
		// The first press opens the portal welcome page. The second press prints the link and
		// returns to MainMenu.
		Assert.Contains("http://www.claygallery.example", Wypisane(() => Nacisnij(Buttons.PottryPage)));
		Assert.Equal(1, PlayerPrefs.GetInt("PageUsed"));
		Stan(MenuState.MainMenu);
		News news = (News)Object.FindObjectsOfType(typeof(News))[0];
		Nacisnij(Buttons.News);
		Stan(MenuState.News);
		// Opening News hides its red marker.
		Assert.False(news.RedMarker.active);
		menu.HandlePremiumContentPage(Buttons.MainMenu);
		Program.Play(1);
		Stan(MenuState.MainMenu);
		// The flag is reset so that only an Escape from MainMenu can set it.
		Application.quit = false;
		Escape();
		Assert.True(Application.quit);
	}
	
	[Fact]
	public void AboutPage()
	{
		Nacisnij(Buttons.About);
		// The about page turns demo_mode on, and leaving it turns demo_mode off.
		Assert.True(Picker.instance.demo_mode);
		// No help link is printed within the first 0.2 s, only in the next 0.2 s.
		Assert.DoesNotContain("onlinehelp", Wypisane(() => { menu.HandleButton(Buttons.OnlineHelp); Program.Play(0.2f); }));
		Assert.Contains("onlinehelp", Wypisane(() => Program.Play(0.2f)));
		Assert.Contains("www.gamestudio.example", Wypisane(() => Nacisnij(Buttons.AdresWWW)));
		Nacisnij(Buttons.MuteSound);
		Assert.Equal(0, SaveGame.SoundONOFF);
		// The first MuteSound press sets the sound pref and the volume to 0. The second press
		// restores the volume to 1.
		Assert.Equal(0, AudioListener.volume);
		Nacisnij(Buttons.LanguageMenuButton);
		// The language menu slides to x -1.26, and a second press moves it back to 0.
		Assert.Equal(-1.26f, menu.LanguageSelector.transform.localPosition.x, 3);
		Nacisnij(Buttons.LanguageMenuButton, Buttons.MuteSound, Buttons.MainMenu);
		Assert.Equal(0, menu.LanguageSelector.transform.localPosition.x, 3);
		Assert.Equal(1, AudioListener.volume);
		Assert.False(Picker.instance.demo_mode);
	}
	
	[Fact]
	public void LanguageButtonsSetTheLanguageAndItsFlag()
	{
		Nacisnij(Buttons.About, Buttons.LanguageButton6);
		Assert.Equal(6, TextManager.selected_language_id);
		Assert.Equal(menu.SelectedLanguageIndicator.Flags[6].UvStart.y, menu.SelectedLanguageIndicator.renderer.material.mainTextureOffset.y);
		Assert.Equal(Vector3.one.x, menu.SelectedLanguageIndicator.transform.localScale.x);
		Nacisnij(Buttons.LanguageButton7);
		Assert.Equal(SystemLanguage.Japanese, TextManager.Jezyki[TextManager.selected_language_id]);
		Assert.Equal(menu.SelectedLanguageIndicator.Flags[5].UvStart.x, menu.SelectedLanguageIndicator.renderer.material.mainTextureOffset.x);
		// After a restart, the chosen language's flag offset is still applied, with the texture
		// scaled to one third.
		Uruchom();
		Assert.Equal(menu.SelectedLanguageIndicator.Flags[5].UvStart.x, menu.SelectedLanguageIndicator.renderer.material.mainTextureOffset.x);
		Assert.Equal(1 / 3f, menu.SelectedLanguageIndicator.renderer.material.mainTextureScale.x, 4);
	}
}
