using UnityEngine;
using System;
using System.IO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts the game anew on empty PlayerPrefs, through the host's scene builder.
/// </summary>
public class Gra
{
	protected GameMenu menu;
	
	protected Gra()
	{
		PlayerPrefs.DeleteAll();
		Uruchom();
	}
	
	protected void Uruchom()
	{
		menu = Program.BuildScene();
		Program.Play(1);
	}
	
	protected void Nacisnij(params Buttons[] buttons)
	{
		foreach(Buttons button in buttons)
		{
			menu.HandleButton(button);
			Program.Play(1);
		}
	}
	
	protected void Escape()
	{
		Input.keyUp = KeyCode.Escape;
		Program.Play(1);
	}
	
	protected void Wybierz(int id)
	{
		((MenuSelector)menu.AktywneMenu.GetComponentInChildren(typeof(MenuSelector))).ManualItemSelect(id);
	}
	
	protected static string Wypisane(Action action)
	{
		StringWriter output = new StringWriter();
		TextWriter console = Console.Out;
		Console.SetOut(output);
		action();
		Console.SetOut(console);
		return output.ToString();
	}
	
	protected void Stan(MenuState state)
	{
		Assert.Equal(state, menu.menu_state);
	}
	
	/// <summary>
	/// Saves count pots, the first with a pattern and a paint.
	/// </summary>
	protected void ZrobDzbanki(int count)
	{
		for(int i = 0; i != count; i++)
			SaveGame.instance.SaveDzbanek(i == 0 ? new DzbanekSave { wzorki = { 0 }, farby = { 0 } } : new DzbanekSave());
	}
}
