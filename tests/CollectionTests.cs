/*
 * Tests of the collection page, each starting from a fresh scene on empty PlayerPrefs. A test
 * saves pots with ZrobDzbanki, drives the menu through button presses that each play one second so
 * the page switch can finish, then checks menu_state together with the SaveGame, PotterWheel and
 * ThemeControl singletons. Kolekcja reads the collection page's selector, so item counts and
 * selection IDs can be checked after each step.
 */
using UnityEngine;
using Xunit;

public class CollectionTests : Gra
{
	/// <summary>
	/// Looks up the first MenuSelector under CollectionPage on every call, so it sees the current
	/// items after a pot is destroyed or sold.
	/// </summary>
	MenuSelector Kolekcja()
	{
		return (MenuSelector)menu.CollectionPage.GetComponentInChildren(typeof(MenuSelector));
	}
	
	[Fact]
	public void CollectionOpensOnTheLastEditedPot()
	{
		// With pots 0 and 1 saved, the page opens on ID 1, the last one saved. The selector, the
		// scheduled pot and the wheel must all agree on it.
		ZrobDzbanki(2);
		Nacisnij(Buttons.YourCollection);
		Stan(MenuState.Collection);
		Assert.Equal(2, Kolekcja().items.Count);
		Assert.Equal(1, Kolekcja().getSelectionID());
		Assert.Equal(1, SaveGame.instance.getSheduledDzban());
		Assert.Equal(Themes.Kolekcja, ThemeControl.instance.theme);
		Assert.Equal(1, PotterWheel.instance.dzbanek.saveID);
	}
	
	[Fact]
	public void EmptyCollectionFallsBackToTheMainMenu()
	{
		Nacisnij(Buttons.About);
		// With no pots saved, calling the quests handler directly with YourCollection still ends
		// in MainMenu after one second.
		menu.HandleQuestsPage(Buttons.YourCollection);
		Program.Play(1);
		Stan(MenuState.MainMenu);
	}
	
	[Fact]
	public void LaunchIntoTheCollectionFindsThePotsOfTheLastStart()
	{
		ZrobDzbanki(1);
		// The flag is read at start and reset to 0, so it triggers only one launch.
		PlayerPrefs.SetInt("Start In Collection", 1);
		Uruchom();
		Stan(MenuState.Collection);
		Assert.Equal(0, PotterWheel.instance.dzbanek.saveID);
		Assert.Equal(menu.CameraControl.Blisko.z, menu.MainCamera.transform.localPosition.z);
		Assert.Equal(0, PlayerPrefs.GetInt("Start In Collection"));
		// DeleteAll wipes every pref before the flag is set again, and the second launch is
		// expected to stay in MainMenu.
		PlayerPrefs.DeleteAll();
		PlayerPrefs.SetInt("Start In Collection", 1);
		Uruchom();
		Stan(MenuState.MainMenu);
	}
	
	[Fact]
	public void CollectionButtons()
	{
		ZrobDzbanki(2);
		Nacisnij(Buttons.YourCollection, Buttons.Gallery);
		Stan(MenuState.PhotoPage);
		Assert.Equal(1, PlayerPrefs.GetInt("Gallery Mode"));
		// The share page handler is called directly. After one second the collection is usable
		// again for DestroyPot.
		menu.HandleShareWelcomePage(Buttons.MainMenu);
		Program.Play(1);
		Nacisnij(Buttons.DestroyPot);
		Assert.Equal(new[] { 0 }, Kolekcja().items.ConvertAll(i => i.ID));
		Assert.Equal(0, Kolekcja().getSelectionID());
		Assert.Equal(0, PotterWheel.instance.dzbanek.saveID);
		Escape();
		Stan(MenuState.MainMenu);
		Assert.Equal(-1, SaveGame.instance.getSheduledDzban());
		Assert.Equal(1, SaveGame.PaintedDzbaneksNo);
		// Destroying the only remaining pot leaves zero saved and the menu falls back to MainMenu.
		Nacisnij(Buttons.YourCollection, Buttons.DestroyPot);
		Assert.Equal(0, SaveGame.instance.getSavedDzbaneksNo());
		Stan(MenuState.MainMenu);
	}
	
	[Fact]
	public void AuctionSellsThePotForItsDecorations()
	{
		ZrobDzbanki(2);
		Nacisnij(Buttons.YourCollection, Buttons.Auction);
		Stan(MenuState.Auction);
		// The first sale (pot 1) leaves 20. The second sale (pot 0, the one with a pattern and a
		// paint) raises it to 50.
		Assert.Equal(20, SaveGame.Money);
		Assert.Equal(0, SaveGame.instance.getSheduledDzban());
		Sell sell = (Sell)menu.SellPage.GetComponent(typeof(Sell));
		Assert.True(sell.SoldText.GetComponent<AudioSource>().isPlaying);
		Nacisnij(Buttons.SellDone);
		Assert.False(sell.SoldText.GetComponent<AudioSource>().isPlaying);
		Stan(MenuState.Collection);
		Assert.Equal(0, Kolekcja().getSelectionID());
		// Selling the last pot ends in MainMenu, not Collection.
		Nacisnij(Buttons.Auction, Buttons.SellDone);
		Assert.Equal(50, SaveGame.Money);
		Stan(MenuState.MainMenu);
	}
	
	[Fact]
	public void OrderIsPaidByTheSentPotsSimilarity()
	{
		ZrobDzbanki(2);
		Nacisnij(Buttons.YourCollection);
		// The clay of pot 1 is changed before it is sent, and this changes what the order pays.
		SaveGame.instance.getDzbanek(1).glinka_id = 1;
		menu.HandleButton(Buttons.SellOrdered);
		Assert.True(menu.OrderPrev.sending);
		Nacisnij(Buttons.DestroyPot);
		Assert.False(menu.OrderPrev.sending);
		Assert.Equal(66, SaveGame.Money);
		Assert.Equal(1, SaveGame.instance.getSavedDzbaneksNo());
		Stan(MenuState.Collection);
		// One order is used up by the sale: the count drops from 3 to 2. The next test shows it
		// staying at 3 when nothing is sent.
		Assert.Equal(2, menu.OrderPrev.Zamowienia.Count);
	}
	
	[Fact]
	public void NoOrderIsSentWithoutAPot()
	{
		ZrobDzbanki(1);
		Nacisnij(Buttons.YourCollection);
		// With the selector emptied, SellOrdered finds no pot and does not start sending.
		Kolekcja().Clear();
		Nacisnij(Buttons.SellOrdered);
		Assert.False(menu.OrderPrev.sending);
		Assert.Equal(3, menu.OrderPrev.Zamowienia.Count);
	}
	
	[Fact]
	public void EmailBoxMovesThroughOrdersAndSendsOnYes()
	{
		ZrobDzbanki(1);
		Nacisnij(Buttons.EmailBox, Buttons.PrevMail, Buttons.NextMail, Buttons.NextMail, Buttons.NextMail);
		// The email box was opened from the main menu, so the preview is linked to the selector
		// and the selector is filled by hand before Yes.
		menu.OrderPrev.SetCollectionSelector(Kolekcja());
		SaveGame.instance.FillCollectionSelector(Kolekcja());
		SaveGame.instance.getDzbanek(0).glinka_id = 3;
		Nacisnij(Buttons.Yes);
		Program.Play(1);
		Assert.Equal(40, SaveGame.Money);
		Stan(MenuState.MainMenu);
		ZrobDzbanki(1);
		// Answering No leads to the collection with the camera at the close position.
		Nacisnij(Buttons.EmailBox, Buttons.No);
		Stan(MenuState.Collection);
		Assert.Equal(menu.CameraControl.Blisko.z, menu.MainCamera.transform.localPosition.z);
	}
	
	[Fact]
	public void PotteryPageSendSuccessOpensTheGallery()
	{
		ZrobDzbanki(1);
		Assert.Contains("claygallery.example/gallery", Wypisane(() => menu.HandlePotteryPageSendSuccess(Buttons.PotteryPageHotPot)));
		Program.Play(1);
		Stan(MenuState.Collection);
	}
}
