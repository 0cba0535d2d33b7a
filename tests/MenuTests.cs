/*
 * Tests of the menu shell: the start state, input held back during a page switch, and the fade
 * value being copied into the materials.
 */
using UnityEngine;
using Xunit;

public class MenuTests : Gra
{
	[Fact]
	public void LaunchOpensTheMainMenu()
	{
		Stan(MenuState.MainMenu);
		Assert.Equal(menu.MainMenuPage.transform.position.x, menu.GUICameraHandler.transform.position.x);
		Assert.Equal(menu.MainMenuPage.transform.position.y, menu.GUICameraHandler.transform.position.y);
		Assert.Equal(-10, menu.GUICameraHandler.transform.position.z);
		Assert.True(menu.MainMenuPage.GetComponent<IconGlueMaster>().UpdateMe);
		Assert.False(menu.AboutPage.GetComponent<IconGlueMaster>().UpdateMe);
	}
	
	[Fact]
	public void SwitchBlocksInputAndCommitsStateAtTheEnd()
	{
		// Two presses and an Escape within 0.1 s leave the state at MainMenu. After one second,
		// only the first press (About) has taken effect.
		menu.HandleButton(Buttons.About);
		menu.HandleButton(Buttons.MainMenu);
		Input.keyUp = KeyCode.Escape;
		Program.Play(0.1f);
		Stan(MenuState.MainMenu);
		Program.Play(1);
		Stan(MenuState.About);
		Assert.False(menu.Globus.gameObject.active);
		Assert.Equal(menu.CameraControl.Daleko.z, menu.MainCamera.transform.localPosition.z);
		Escape();
		Stan(MenuState.MainMenu);
		Assert.True(menu.Globus.gameObject.active);
	}
	
	[Fact]
	public void FadeGoesIntoEveryFadeMaterial()
	{
		// After one frame, every fade material's colour alpha equals Fade: 0.4 here.
		menu.Fade = 0.4f;
		Program.Play(0.02f);
		Assert.All(menu.FadeMaterials, m => Assert.Equal(0.4f, m.GetColor("_Color").a));
	}
}
