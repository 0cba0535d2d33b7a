/*
 * Builds the game's objects in code and drives them from standard input. BuildScene clears the
 * engine, makes each object through Dodaj, spaces the pages through Strona and hands each piece to
 * the scripts that hold it. Main plays one second so that every behaviour gets Awake and Start. It
 * then prints Status, and for each input line it applies one command, plays another second and
 * prints Status again.
 */
using UnityEngine;
using System;
using System.Linq;

/// <summary>
/// The host's part: builds the scene that the Unity scene file would hold, then plays it, a line of
/// standard input at a time: a Buttons name, Escape, or Pick N.
/// </summary>
public static class Program
{
	/// <summary>
	/// Makes a named object, puts it under parent when one is given, and returns its new T.
	/// </summary>
	static T Dodaj<T>(string name, GameObject parent) where T : Component, new()
	{
		GameObject go = new GameObject(name);
		if(parent != null) go.transform.parent = parent.transform;
		return go.AddComponent<T>();
	}
	
	static int strony;
	
	static MenuPage Strona(MenuState state, bool dzbanek_centrum)
	{
		MenuPage page = Dodaj<MenuPage>(state + " Page", null);
		// x reads strony before the increment in y, so the third page (strony 2) goes to (20, -10,
		// 0) and leaves strony at 3, and no two pages overlap.
		page.transform.localPosition = new Vector3(10 * strony, -5 * strony++, 0);
		page.IdentyfikatorMenu = state;
		page.DzbanekCentrum = dzbanek_centrum;
		page.gameObject.AddComponent<IconGlueMaster>();
		return page;
	}
	
	public static GameMenu BuildScene()
	{
		// Clear drops the components and pending Invoke calls of an earlier build; PlayerPrefs is
		// left as it was.
		Engine.Clear();
		strony = 0;
		GameMenu menu = Dodaj<GameMenu>("GameMenu", null);
		menu.gameObject.AddComponent<Animation>();
		menu.FadeMaterials = new Material[] { new Material(), new Material() };
		menu.DynamicFadeMaterial1 = menu.FadeMaterials[0];
		menu.MainMenuPage = menu.AktywneMenu = Strona(MenuState.MainMenu, false);
		menu.ModelingPage = Strona(MenuState.Modeling, true);
		menu.PaintingPage = Strona(MenuState.Painting, true);
		menu.CollectionPage = Strona(MenuState.Collection, true);
		menu.ShopPage = Strona(MenuState.Shop, false);
		menu.ItemsSelector = Strona(MenuState.ItemsSelector, true);
		menu.AboutPage = Strona(MenuState.About, false);
		menu.BurnPage = Strona(MenuState.Burn, true);
		menu.SellPage = Strona(MenuState.Auction, true);
		menu.EmailBox = Strona(MenuState.EmailBox, false);
		menu.PhotoPage = Strona(MenuState.PhotoPage, true);
		menu.NewsPage = Strona(MenuState.News, false);
		menu.PortalWelcomePage = Strona(MenuState.PortalWelcome, false);
		
		menu.GUICameraHandler = new GameObject("GUI Camera");
		menu.GUICamera = menu.GUICameraHandler.AddComponent<Camera>();
		menu.GUICameraHandler.transform.localPosition = new Vector3(0, 0, -10);
		menu.MainCamera = Dodaj<Camera>("Main Camera", null);
		menu.CameraControl = menu.MainCamera.gameObject.AddComponent<CameraMoveControl>();
		menu.CameraControl.Blisko = new Vector3(0, 1, -3);
		menu.CameraControl.Daleko = new Vector3(0, 2, -8);
		menu.Globus = Dodaj<WheelControl>("Globus", null);
		
		// Kept in kolekcja for OrderPreview, which sends the pot selected there.
		menu.collection_page = menu.CollectionPage.gameObject.AddComponent<CollectionPage>();
		MenuSelector kolekcja = Dodaj<MenuSelector>("Collection Selector", menu.CollectionPage.gameObject);
		Dodaj<MenuSelector>("Shop Selector", menu.ShopPage.gameObject);
		// Inventory fills the first MenuSelector under its own object, which is the Shop Selector
		// made just above.
		menu.ShopPage.gameObject.AddComponent<Inventory>();
		BrushSelectorPage pedzle = menu.ItemsSelector.gameObject.AddComponent<BrushSelectorPage>();
		pedzle.BrushSelector = Dodaj<MenuSelector>("Brush Selector", menu.ItemsSelector.gameObject);
		pedzle.CategorySelector = Dodaj<MenuSelector>("Category Selector", menu.ItemsSelector.gameObject);
		menu.burnController = menu.BurnPage.gameObject.AddComponent<Burn>();
		menu.burnController.NormalFX = Dodaj<Transform>("Normal FX", menu.BurnPage.gameObject).gameObject;
		menu.burnController.NormalFX.SetActiveRecursively(false);
		Sell sell = menu.SellPage.gameObject.AddComponent<Sell>();
		sell.SoldText = Dodaj<AudioSource>("Sold Text", menu.SellPage.gameObject).gameObject;
		
		menu.OrderPrev = Dodaj<OrderPreview>("Order Preview", menu.EmailBox.gameObject);
		menu.OrderPrev.Podglad = Dodaj<Camera>("Order Photo", menu.OrderPrev.gameObject).gameObject;
		// Three starting orders; OrderPreview scores the second one out of 2 + 2 patterns + 0
		// paints = 4 points.
		menu.OrderPrev.Zamowienia.Add(new DzbanekSave { glinka_id = 1, farby = { 0 } });
		menu.OrderPrev.Zamowienia.Add(new DzbanekSave { glinka_id = 2, ornament_id = 1, wzorki = { 0, 1 } });
		menu.OrderPrev.Zamowienia.Add(new DzbanekSave { glinka_id = 3, farby = { 1, 2 }, wzorki = { 2 } });
		menu.OrderPrev.SetCollectionSelector(kolekcja);
		
		News news = Dodaj<News>("News", menu.MainMenuPage.gameObject);
		news.RedMarker = Dodaj<Transform>("News Red", news.gameObject).gameObject;
		Dodaj<WlatujacyButton>("Create Button", menu.MainMenuPage.gameObject).transform.localPosition = new Vector3(1, 1, 0);
		
		Sounds sounds = Dodaj<Sounds>("Sounds", null);
		sounds.Sell = sounds.gameObject.AddComponent<AudioSource>();
		sounds.Sold = sounds.gameObject.AddComponent<AudioSource>();
		Dodaj<SaveGame>("SaveGame", null);
		Dodaj<Picker>("Picker", null);
		Dodaj<PotterWheel>("Potter Wheel", null);
		ThemeControl themes = Dodaj<ThemeControl>("Themes", null);
		// One scenery child per Themes name, in enum order, so the index i in
		// ThemeControl.ManualInit lines up with (int)theme: Kolekcja is Sceneria[2].
		themes.Sceneria = Enum.GetNames(typeof(Themes)).Select(t => Dodaj<Transform>(t, themes.gameObject).gameObject).ToArray();
		Dodaj<SuperTutorial>("Tutorial", null).Kroki = new Buttons[] { Buttons.Create, Buttons.Burn, Buttons.BurnDone, Buttons.Ready };
		
		menu.LanguageSelector = Dodaj<Transform>("Language Selector", menu.AboutPage.gameObject).gameObject;
		menu.SelectedLanguageIndicator = Dodaj<LanguageFlag>("Flag", menu.AboutPage.gameObject);
		menu.SelectedLanguageIndicator.gameObject.AddComponent<FastGUITextureC>();
		menu.SelectedLanguageIndicator.gameObject.AddComponent<Renderer>();
		menu.SelectedLanguageIndicator.Flags = new FastGUITextureC[9];
		for(int i = 0; i != 9; i++)
		{
			FastGUITextureC flaga = menu.SelectedLanguageIndicator.Flags[i] = Dodaj<FastGUITextureC>("Flag " + i, null);
			// Column i % 3 and row i / 3, each a third wide: flag 4 starts at (1/3, 1/3) and flag
			// 7 at (1/3, 2/3), and both end a third further on.
			flaga.UvStart = new Vector2(i % 3 / 3f, i / 3 / 3f);
			flaga.UvEnd = new Vector2(flaga.UvStart.x + 1 / 3f, flaga.UvStart.y + 1 / 3f);
		}
		return menu;
	}
	
	public static void Play(float seconds)
	{
		// Fixed 0.02 s frames, 50 per second; the count truncates, so Play(0.03f) plays one frame,
		// and an Invoke call fires in the first frame whose Time.time reaches its due time.
		for(int i = 0; i != (int)(seconds * 50); i++) Engine.Frame(0.02f);
	}
	
	public static string Status()
	{
		DzbanekSave kolo = PotterWheel.instance.dzbanek;
		return "state " + GameMenu.instance.menu_state + ", pots " + SaveGame.instance.getSavedDzbaneksNo() + ", money " + SaveGame.Money
			+ ", create state " + SaveGame.getCreateState() + ", tool " + Picker.instance.tool_mode + "/" + Picker.instance.malowanie_mode
			+ ", theme " + ThemeControl.instance.theme + ", wheel " + (kolo == null ? "empty" : kolo == Picker.instance.getSave() ? "the pot being made" : "pot " + kolo.saveID)
			+ ", language " + TextManager.Jezyki[TextManager.selected_language_id];
	}
	
	static void Main(string[] args)
	{
		// The flag goes to PlayerPrefs before the scene is built; the stub keeps it in its file,
		// so later starts see it too.
		if(args.Contains("--collection")) PlayerPrefs.SetInt("Start In Collection", 1);
		GameMenu menu = BuildScene();
		Play(1);
		Console.WriteLine(Status());
		string line;
		while(!Application.quit && (line = Console.ReadLine()) != null)
		{
			string[] slowa = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			// A one-word line that Enum.TryParse accepts is a button; it also takes numbers, so 3
			// presses Create, counting from UstawMnie as 0.
			Buttons button;
			int id;
			// Escape lasts only one frame, because Engine.Frame clears keyUp at the end of the
			// first frame of the next Play.
			if(slowa.Length == 1 && slowa[0] == "Escape") Input.keyUp = KeyCode.Escape;
			else if(slowa.Length == 1 && Enum.TryParse(slowa[0], out button)) menu.HandleButton(button);
			else if(slowa.Length == 2 && slowa[0] == "Pick" && int.TryParse(slowa[1], out id))
			{
				// The search goes depth first, through the page's own object and then its children
				// in the order they were added, so on the items page it finds Brush Selector, not
				// Category Selector.
				MenuSelector selector = (MenuSelector)menu.AktywneMenu.GetComponentInChildren(typeof(MenuSelector));
				if(selector != null && selector.items.Exists(item => item.ID == id)) selector.ManualItemSelect(id);
				else Console.WriteLine("no item " + id + " here");
			}
			else Console.WriteLine("a button name, Escape or Pick N");
			// A second gives Invoke calls due within it, such as the 0.3 s end of a MenuPage
			// flight or the 0.5 s OrderPreview delivery, time to run before Status.
			Play(1);
			Console.WriteLine(Status());
		}
	}
}
