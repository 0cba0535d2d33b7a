/*
 * Tests of the making flow. Create picks Modeling or Painting from SaveGame's create state and
 * sets Picker's tool mode. Item selectors are driven through Wybierz. Burning leads to Painting or
 * to PhotoPage, and leaving saves the pot being made.
 */
using UnityEngine;
using Xunit;

public class CreateTests : Gra
{
	[Fact]
	public void CreateGoesToModelingOrPaintingByCreateState()
	{
		Nacisnij(Buttons.Create);
		Stan(MenuState.Modeling);
		// A fresh start moves the create state from 0 to 1 on Create.
		Assert.Equal(1, SaveGame.getCreateState());
		Assert.Equal(ToolMode.Gniecenie, Picker.instance.tool_mode);
		Assert.True(menu.OrderPrev.Podglad.active);
		Nacisnij(Buttons.MainMenu);
		// With create state 2, the same Create button goes straight to Painting.
		SaveGame.setCreateState(2);
		Nacisnij(Buttons.Create);
		Stan(MenuState.Painting);
		Assert.Equal(ToolMode.Malowanie, Picker.instance.tool_mode);
	}
	
	[Fact]
	public void CreateDoesNothingWhenTheCollectionIsFull()
	{
		// A maximum of zero pots blocks Create: the menu stays put and the create state stays 0.
		SaveGame.instance.MaxDzbaneksNo = 0;
		Nacisnij(Buttons.Create);
		Stan(MenuState.MainMenu);
		Assert.Equal(0, SaveGame.getCreateState());
	}
	
	[Fact]
	public void ModelingResetsAndSavesOnTheWayBack()
	{
		Nacisnij(Buttons.Create, Buttons.GlinkaSelector);
		Stan(MenuState.ItemsSelector);
		Assert.Equal(MalowanieMode.Material, Picker.instance.malowanie_mode);
		Assert.Equal(4, ((BrushSelectorPage)menu.ItemsSelector.GetComponent(typeof(BrushSelectorPage))).BrushSelector.items.Count);
		// Choosing item 2 and pressing Undo returns to Modeling with that clay kept.
		Wybierz(2);
		Nacisnij(Buttons.Undo);
		Stan(MenuState.Modeling);
		Assert.Equal(2, Picker.instance.getSave().glinka_id);
		Nacisnij(Buttons.Reset);
		Assert.Equal(0, Picker.instance.getSave().glinka_id);
		// Escape from Modeling saves the pot as the last edited one, clears the tool mode and
		// hides the order preview.
		Escape();
		Stan(MenuState.MainMenu);
		Assert.Equal(1, SaveGame.instance.getSavedDzbaneksNo());
		Assert.Equal(Picker.instance.getSave().saveID, SaveGame.getLastEditedSaveID());
		Assert.Equal(ToolMode.None, Picker.instance.tool_mode);
		Assert.False(menu.OrderPrev.Podglad.active);
	}
	
	[Fact]
	public void BurnDoneSkipsPaintingWhenNothingIsOwned()
	{
		Nacisnij(Buttons.Create, Buttons.Burn);
		Stan(MenuState.Burn);
		Assert.Equal(Themes.Wypalanie, ThemeControl.instance.theme);
		Assert.Equal(ToolMode.Wypalanie, Picker.instance.tool_mode);
		Assert.True(menu.burnController.NormalFX.active);
		// BurnDone prints this message. With nothing owned, it skips Painting and goes to
		// PhotoPage.
		Assert.Contains("Dzbanek wypalony", Wypisane(() => Nacisnij(Buttons.BurnDone)));
		Stan(MenuState.PhotoPage);
	}
	
	[Fact]
	public void PaintingPutsOwnedDecorationsOnThePot()
	{
		// Owning patterns and ornaments is what makes BurnDone lead to Painting.
		SaveGame.WzorkiNo = 2;
		SaveGame.OrnamentsNo = 2;
		menu.OrderPrev.Zamowienia.Clear();
		Nacisnij(Buttons.Create, Buttons.Burn, Buttons.BurnDone);
		Stan(MenuState.Painting);
		Assert.Equal(2, SaveGame.getCreateState());
		Assert.True(menu.OrderPrev.Podglad.active);
		Nacisnij(Buttons.BrushesSelector);
		BrushSelectorPage page = (BrushSelectorPage)menu.ItemsSelector.GetComponent(typeof(BrushSelectorPage));
		Assert.Equal(3, page.CategorySelector.items.Count);
		// Picks category 1 and then item 0 in it. After Undo and Ready, the pot's pattern list is
		// expected to be { 1 }.
		Wybierz(1);
		Wybierz(0);
		Nacisnij(Buttons.Undo, Buttons.Ready);
		Assert.Equal(new[] { 1 }, Picker.instance.getSave().wzorki);
		Stan(MenuState.ItemsSelector);
		Nacisnij(Buttons.Create, Buttons.OrnametSelector);
		Assert.Equal(MalowanieMode.Uszy, Picker.instance.malowanie_mode);
		Wybierz(1);
		// Create leaves the ornament selector, clears malowanie_mode and keeps ornament 1.
		Nacisnij(Buttons.Create);
		Stan(MenuState.Painting);
		Assert.Equal(MalowanieMode.None, Picker.instance.malowanie_mode);
		Assert.Equal(1, Picker.instance.getSave().ornament_id);
		Nacisnij(Buttons.Ready);
		Stan(MenuState.PhotoPage);
	}
	
	[Fact]
	public void OrderPreviewBackFollowsCreateState()
	{
		SaveGame.setCreateState(2);
		// The state is set directly, without a switch, so Back is tested from OrderPreview alone.
		menu.menu_state = MenuState.OrderPreview;
		Nacisnij(Buttons.Back);
		Stan(MenuState.Painting);
	}
	
	[Fact]
	public void WheelShowsTheScheduledPotOrThePotBeingMade()
	{
		ZrobDzbanki(1);
		// Switching to the Kolekcja theme puts the pot being made on the wheel until a saved pot
		// is scheduled and swapped in.
		ThemeControl.instance.SwithTheme(Themes.Kolekcja, true);
		Assert.Same(Picker.instance.getSave(), PotterWheel.instance.dzbanek);
		Assert.True(ThemeControl.instance.Sceneria[(int)Themes.Kolekcja].active);
		Assert.False(ThemeControl.instance.Sceneria[(int)Themes.NIC].active);
		SaveGame.instance.SheduleLoadCollectionDzban(0);
		ThemeControl.instance.PodmienDzbanek();
		Assert.Equal(0, PotterWheel.instance.dzbanek.saveID);
	}
	
	[Fact]
	public void TutorialMovesOnAndButtonsFlyInAtEverySwitch()
	{
		Transform button = ((WlatujacyButton)Object.FindObjectsOfType(typeof(WlatujacyButton))[0]).transform;
		menu.HandleButton(Buttons.Create);
		// Right after the press the button sits at x 0. One second later it has flown in to x 1.
		Assert.Equal(0, button.localPosition.x);
		Program.Play(1);
		Assert.Equal(1, button.localPosition.x);
		// Reset then Burn moves the tutorial to step 2.
		Nacisnij(Buttons.Reset, Buttons.Burn);
		Assert.Equal(2, SuperTutorial.instance.krok);
		Assert.Equal(menu.CameraControl.Blisko.z, menu.MainCamera.transform.localPosition.z);
	}
}
