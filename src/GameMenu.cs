/*
 * Routes every UI button press to a handler chosen by the current menu state, and runs the
 * animated switch between menu pages, themes and camera positions. A switch happens in three
 * steps. SwithTo blocks input, starts the "Fade In" clip and tells the current page it is leaving.
 * onWylotEnd then moves the GUI camera to the target, plays "Fade Out" and unblocks input.
 * onWlotEnd finally makes the target the active page and commits menu_state. Handlers call into
 * SaveGame, Picker, Inventory, OrderPreview and ThemeControl singletons, and several of them go
 * through SwitchToCollection, which falls back to the main menu when no pots are saved.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class GameMenu : MonoBehaviour
{
	[HideInInspector]
	public eMenuPages selectedPage;
	/// <summary>
	/// Set in Awake; a second GameMenu logs an error but still replaces the reference, so the last
	/// one awakened wins.
	/// </summary>
	public static GameMenu instance;
	public Material			DynamicFadeMaterial1;
	public Material[]		FadeMaterials;
	/// <summary>
	/// Alpha value that Update writes into every material in FadeMaterials on each frame.
	/// </summary>
	public float 			Fade;
	
	/// <summary>
	/// Committed only in onWlotEnd, so it still names the old page until a switch fully finishes;
	/// HandleButton dispatches on it.
	/// </summary>
	public MenuState			menu_state;				//co to za stan menu?
	public MenuState			next_menu_state;		//do jakiego stanu zmierzamy?
	/// <summary>
	/// True from the start of a switch until onWlotEnd; while set, Escape is not forwarded by
	/// Update.
	/// </summary>
	private bool				menu_is_being_switched;	//czy menu jest w trakcie przelaczania na inny stan?
	
	//strony menu !!!!!
	public MenuPage MainMenuPage;
	public MenuPage ModelingPage;
	public MenuPage PaintingPage;
	public MenuPage CollectionPage;
	public MenuPage ShopPage;
	public MenuPage ItemsSelector;
	public MenuPage AboutPage;
	public MenuPage BurnPage;
	public MenuPage SellPage;
	public MenuPage EmailBox;
	public MenuPage PhotoPage;
	public MenuPage NewsPage;
	public MenuPage PortalWelcomePage;
	public OrderPreview OrderPrev;
	
	/// <summary>
	/// Page currently shown; it receives the onWylot messages when a switch starts and is replaced
	/// by TargetMenu in onWlotEnd.
	/// </summary>
	public MenuPage AktywneMenu;
	public CameraMoveControl CameraControl;
	/// <summary>
	/// Page a switch is heading to, kept between SwithTo and the two callbacks that finish the
	/// switch.
	/// </summary>
	private MenuPage TargetMenu;
	public GameObject 		GUICameraHandler;
	public Camera GUICamera;
	public Camera MainCamera;
	public WheelControl		Globus;
    public CollectionPage collection_page;
	
	//AboutPage
	public LanguageFlag SelectedLanguageIndicator;
	
	//-----------
	private bool			collection_mode;
	/// <summary>
	/// When true, onWylotEnd snaps the camera instead of SwithTo animating it; set whenever a theme
	/// change accompanies the switch.
	/// </summary>
	private bool			instant_camera_move;
	
	public Burn 			burnController;
	
	/// <summary>
	/// Filled once in Awake with every IconGlueMaster present at that moment, so MoveGUICamera can
	/// turn all of them off before enabling the target's.
	/// </summary>
	private IconGlueMaster[] GlueMasters;
	
	/// <summary>
	/// Set by SwithTo and cleared in onWylotEnd; while it is true, HandleButton drops every press,
	/// including Escape.
	/// </summary>
	private bool			block_input;
	public GameObject		LanguageSelector;
	/// <summary>
	/// Tracks whether the language panel is slid out, so the language button can alternate between
	/// opening and closing it.
	/// </summary>
	private bool			language_selector_visible;
	/// <summary>
	/// Delay in seconds before the About page opens an external link; the default is 0.3.
	/// </summary>
	public float			waitTime = 0.3f;
	
	void Awake() 
	{
		// singleton pattern
		if (instance != null) {
			Debug.Log("Error:  Already an instance of a manager.  Should only be one", this);
		}
		instance = this;
		menu_is_being_switched = false;
		collection_mode = false;
		instant_camera_move = false;
		
		UnityEngine.Object[] gluemasters = GameObject.FindObjectsOfType(typeof(IconGlueMaster));
		GlueMasters = new IconGlueMaster[gluemasters.Length];
		// The array from FindObjectsOfType is copied into a typed array so later loops can set
		// UpdateMe without casting.
		gluemasters.CopyTo(GlueMasters, 0);
	
	}
	
	// Use this for initialization
	void Start ()
	{
		// Places the GUI camera on the main menu before the delayed start picks the real first
		// page.
		MoveGUICamera(MainMenuPage);
		Fade = 0;
		// The first page is chosen 0.02 s later rather than in Start.
		Invoke("DelayedStart",0.02F);
	}
	
	//wystartowannie w wlocie do kolekcji
	private void DelayedStart()
	{
		// The "Start In Collection" pref makes this launch open straight into the collection
		// instead of the main menu.
		if(PlayerPrefs.GetInt("Start In Collection", 0 ) == 1)
		{
			// No block_input here, unlike SwithTo; only menu_is_being_switched marks the switch
			// until onWlotEnd commits it.
			menu_is_being_switched = true;
			next_menu_state = CollectionPage.IdentyfikatorMenu;	
			TargetMenu = CollectionPage;
	
			TargetMenu.BroadcastMessage("onWlotStart", SendMessageOptions.DontRequireReceiver);
			instant_camera_move = true;
			
			animation.Play("Fade Out"); //w fajny sposób ! aha i dzwięk głowny !!!
			MoveGUICamera(TargetMenu);
			// The pref is still 1 at this point, so SwitchToCollection calls the selector's
			// onWlotStart instead of starting a second animated SwithTo.
			SwitchToCollection();
			CameraControl.WlotInstant();
			ThemeControl.instance.PodmienDzbanek();
			ThemeControl.instance.ManualInit(Themes.Kolekcja);
		}
		else
		{
			menu_is_being_switched = true;
			next_menu_state = MainMenuPage.IdentyfikatorMenu;	
			TargetMenu = MainMenuPage;
			
			TargetMenu.BroadcastMessage("onWlotStart", SendMessageOptions.DontRequireReceiver);

			animation.Play("Fade Out");
			MoveGUICamera(TargetMenu);
		}
			
		// Cleared after either branch, so the collection start applies to one launch only.
		PlayerPrefs.SetInt("Start In Collection", 0);
	}
	
	void OnEnable()
	{
	}
	
	void OnDisable()
	{
	}
	
	void Update()
	{
		// Pushes Fade into the fade materials every frame, so any change to Fade shows on the next
		// frame.
		setFade(Fade);
		
		// Only the collection page receives a per-frame ActiveUpdate message.
		if(menu_state == MenuState.Collection)
			CollectionPage.SendMessage("ActiveUpdate", SendMessageOptions.DontRequireReceiver);
		
		// Escape is forwarded as a UstawMnie press. Handlers then test Input.GetKeyUp(Escape)
		// themselves; that key test is still true in the same frame, which is how Escape reaches
		// their back branches.
		if(Input.GetKeyUp(KeyCode.Escape) && !menu_is_being_switched)
			HandleButton(Buttons.UstawMnie);
		
	}
	
	public void HandleButton(Buttons button_id)
	{
		// Drops every press during the first half of a page switch.
		if(block_input) return;
		// The tutorial sees every press that gets past block_input, even one the current state
		// ignores.
		if(SuperTutorial.instance) SuperTutorial.instance.ReportButton(button_id);
		// Dispatch uses the committed menu_state, not next_menu_state.
		switch(menu_state)
		{
			case MenuState.MainMenu: 		HandleMainMenu(button_id); 		break;
			case MenuState.Shop:			HandleShop(button_id); 			break;
			case MenuState.Collection:		HandleCollection(button_id);	break;
			case MenuState.About:			HandleAbout(button_id);			break;
			case MenuState.Modeling:		HandleModeling(button_id); 		break;
			case MenuState.Painting:		HandlePainting(button_id); 		break;
			case MenuState.ItemsSelector:	HandleItemsSelector(button_id); break;
			case MenuState.Burn:			HandleBurning(button_id);		break;
			case MenuState.Auction:			HandleAuction(button_id);		break;
			case MenuState.OrderPreview:	HandleOrderPreview(button_id);	break;
			case MenuState.EmailBox:		HandleEmailBox(button_id);		break;
			case MenuState.PhotoPage:		HandlePhotoPage(button_id);		break;
			case MenuState.News:			HandleNewsPage(button_id);		break;
			case MenuState.PortalWelcome:	HandlePortalWelcomePage(button_id);		break;
		}
	}
	
	public void HandleQuestsPage(Buttons button_id)
	{
		if(button_id == Buttons.MainMenu || Input.GetKeyUp(KeyCode.Escape)) 
		{
			SwithTo(MainMenuPage, Themes.NIC, false);
		}
		
		else if(button_id == Buttons.YourCollection)
		{
			PlayerPrefs.SetInt("Start In Collection", 0);
			SwitchToCollection();
		}
	}
	
	public void HandlePotteryPageSendSuccess(Buttons button_id)
	{
		if(button_id == Buttons.PotteryPageHotPot)
		{
			Application.OpenURL("http://www.claygallery.example/gallery/filter/by/date-desc?dummy="+Time.time.ToString());
			SwitchToCollection();
		}
		
		if(button_id == Buttons.MainMenu || Input.GetKeyUp(KeyCode.Escape))
		{
			SwitchToCollection();
		}
		
	}
	
	public void HandlePortalWelcomePage(Buttons button_id)
	{
		if(button_id == Buttons.PottryPage)
		{
			PottryPageAction();
			SwithTo(MainMenuPage, Themes.NIC, false);
		}
		
		if(button_id == Buttons.MainMenu || Input.GetKeyUp(KeyCode.Escape)) 
		{
			SwithTo(MainMenuPage, Themes.NIC, false);
		}
	}
	
	public void HandleShareWelcomePage(Buttons button_id)
	{
		
		if(button_id == Buttons.MainMenu || Input.GetKeyUp(KeyCode.Escape)) 
		{
			SwitchToCollection();
		}
		
	}
	
	public void HandleNewsPage(Buttons button_id)
	{
		if(button_id == Buttons.MainMenu || Input.GetKeyUp(KeyCode.Escape)) 
		{
			SwithTo(MainMenuPage, Themes.NIC, false);
			return;
		}
	}
	
	private void HandleMainMenu(Buttons button_id)
	{
		if(Input.GetKeyUp(KeyCode.Escape))
		{
			// Escape on the main menu quits; the button checks below still run in this call.
			Application.Quit();
		}
		
		////
		//create - current is not full
		if(button_id == Buttons.Create && SaveGame.instance.getSavedDzbaneksNo () < SaveGame.instance.MaxDzbaneksNo)
		{
			OrderPrev.UpdatePhoto();
			OrderPrev.ActivateOrder();
			// A fresh create state of 0 is promoted to 1, so the next check falls through to
			// modeling in the same call. For example, 0 becomes 1, which leads to the modeling
			// page with the Gniecenie tool.
			if(SaveGame.getCreateState() == 0) 	SaveGame.setCreateState(1);
		
			if(SaveGame.getCreateState() == 1)
			{
			///modelowanie/jakies wstepne - lepsze i trudniejsze przy kolekcji
				SwithTo(ModelingPage, Themes.NIC, false);
				Picker.instance.ActivateMode(ToolMode.Gniecenie);
			}
		
			if(SaveGame.getCreateState() == 2)
			{
				//malowanie !!!
				SwithTo(PaintingPage, Themes.NIC, false);
				Picker.instance.ActivateMode(ToolMode.Malowanie);
				
			}
		
		}
		
		////
		//go to sklep
		if(button_id == Buttons.Shop)
		{
			OrderPrev.UpdatePhoto();
			SwithTo(ShopPage, Themes.NIC, false);
			ShopPage.BroadcastMessage("OpenShop", SendMessageOptions.DontRequireReceiver);
		}
		
		////
		//switch to collection
		if(button_id == Buttons.YourCollection)
		{
			SwitchToCollection();
		}
		
		//
		//switch to email box
		if(button_id == Buttons.EmailBox)
		{
			EmailBox.BroadcastMessage("OpenNormal", SendMessageOptions.DontRequireReceiver);
			SwithTo(EmailBox, Themes.NIC, false);
		}
		
		////
		//go to about page
		if(button_id == Buttons.About)
		{
			SwithTo(AboutPage, Themes.NIC, false);
			// Resets the language panel to its hidden position each time About is opened, to match
			// language_selector_visible = false.
			LanguageSelector.transform.localPosition = Vector3.zero;
			language_selector_visible = false;
			// Demo mode stays on while About is shown; SwithTo turns it off when leaving the About
			// page.
			Picker.instance.EnableDemoMode(true);
		}
		
		if(button_id == Buttons.PottryPage)
		{
			//portal
			SwithTo(PortalWelcomePage, Themes.NIC, false);
			
		}
		
		// The store link opens after a 0.1 s delay through Invoke.
		if(button_id == Buttons.BuyFull) Invoke("BuyFullVersion", 0.1F);
		
		if(button_id == Buttons.QuitGame) Application.Quit();
			
		
		if(button_id == Buttons.News)
		{
			News.instance.newsRed();//no news no more perias
			SwithTo(NewsPage, Themes.NIC, false);
		}
		
	}
	
	private void BuyFullVersion()
	{
		// Records that an external page was opened before leaving the app.
		PlayerPrefs.SetInt("PageUsed", 1);
		Application.OpenURL ("market://details?id=com.example.pottery");
	}
	
	public void EnterCollectionMode(bool mode)
	{
		collection_mode = mode;
	}
	
	private void PottryPageAction()
	{
		PlayerPrefs.SetInt("PageUsed", 1);
		Application.OpenURL("http://www.claygallery.example");
	}
	
	private void HandleShop(Buttons button_id)
	{
		// Closing the shop hides the order preview before switching and tells the shop page
		// afterwards.
		if(button_id == Buttons.MainMenu || Input.GetKeyUp(KeyCode.Escape)) 
		{
			OrderPrev.DeactivateOrder();
			SwithTo(MainMenuPage, Themes.NIC, false);
			ShopPage.BroadcastMessage("CloseShop", SendMessageOptions.DontRequireReceiver);
		}
		
		if(button_id == Buttons.Buy)
		{
			Inventory.instance.BuySelectedItem();
		}
		
		if(button_id == Buttons.BuyFull) Invoke("BuyFullVersion", 0.1F);
	}
	
	
	
	private void HandleCollection(Buttons button_id)
	{
        // Buttons are ignored while the collection page is in its login flow or an order is being
        // sent.
        if (collection_page.comunity_login)
            return;
		if(OrderPreview.instance.sending) return;
		///
		//print !
		if(button_id == Buttons.PrintShop)
		{
			OrderPrev.DeactivateOrder();
			SwithTo(PhotoPage, Themes.Photo, false);
			// Both print and gallery set a mode pref that the photo page can read; gallery sets it
			// before the switch, print after.
			PlayerPrefs.SetInt("Printer Mode",1);
		}
		
		if(button_id == Buttons.Comunity)
		{
			OrderPrev.DeactivateOrder();
		}
		
		if(button_id == Buttons.Gallery)
		{
			OrderPrev.DeactivateOrder();
			PlayerPrefs.SetInt("Gallery Mode",1);
			SwithTo(PhotoPage, Themes.Photo, false);
		}
		
		////
		//Back to main memu !
		if(button_id == Buttons.MainMenu || Input.GetKeyUp(KeyCode.Escape))
		{
			// Returning to the main menu swaps the theme and schedules loading with ID -1.
			SwithTo(MainMenuPage, Themes.Gniecenie, true);
			SaveGame.instance.SheduleLoadCollectionDzban(-1);
			OrderPrev.DeactivateOrder();
			SaveGame.PaintedDzbaneksNo = 1;
		}
		
		
		//////SELL!
		//go to sell wundow
		if(button_id == Buttons.Auction)
		{
			Sounds.instance.Sell.Play();

			SwithTo(SellPage, Themes.Aukcja, false);
			 
			SellPage.BroadcastMessage("EnterAuction", false, SendMessageOptions.DontRequireReceiver);
			
			OrderPrev.DeactivateOrder();
		}
		
		//send order
		if(button_id == Buttons.SellOrdered)
		{				
			OrderPrev.SendOrder();
		}
		
		if(button_id == Buttons.DestroyPot)
		{
			MenuSelector atachedSelector = (MenuSelector) CollectionPage.GetComponentInChildren(typeof(MenuSelector));
			// Deletes the pot whose save ID belongs to the inventory's current collection item.
			// The count is read again afterwards to decide what to do next.
			SaveGame.instance.DeleteDzbanek(Inventory.instance.getCollectionItem().saveID);
			
			// The selector entry is removed only if pots remain; when the last one is deleted, the
			// menu switches away instead.
			if(SaveGame.instance.getSavedDzbaneksNo() > 0) 		atachedSelector.getSelection().DeleteItem();
			
			if(SaveGame.instance.getSavedDzbaneksNo() > 0)
			{
				
				// The last collection ID is selected and loaded, and the wheel pot is swapped to
				// match it.
				atachedSelector.manualSelectCollectionItem(SaveGame.instance.getLastCollectionID());
				SaveGame.instance.SheduleLoadCollectionDzban(SaveGame.instance.getLastCollectionID());
				PotterWheel.instance.PodmienDzbanekKolekcja();
			}
			
			if(SaveGame.instance.getSavedDzbaneksNo() == 0)
			{
				SwithTo(instance.MainMenuPage, Themes.Gniecenie, true);
			}
			
			
		}
		
		
	}
	
	
	
	private void HandleModeling(Buttons button_id)
	{
		if(button_id == Buttons.MainMenu || Input.GetKeyUp(KeyCode.Escape)) 
		{
			// Saves the current work before the switch and tool reset.
			Picker.instance.Save();
			
			SwithTo(MainMenuPage, Themes.NIC, false);
			Picker.instance.ActivateMode(ToolMode.None);
			ModelingPage.BroadcastMessage("HidePhoto", SendMessageOptions.DontRequireReceiver);
			OrderPrev.DeactivateOrder();
		}
		
		if(button_id == Buttons.Reset)
		{
			Picker.instance.Reset(false);
		}
		
		if(button_id == Buttons.Burn)
		{
		
			// The burn theme is set directly here, so SwithTo is called with NIC and animates the
			// camera by the page's DzbanekCentrum flag.
			ThemeControl.instance.SwithTheme(Themes.Wypalanie, false);
			
			SwithTo(BurnPage, Themes.NIC, false);
			
			Picker.instance.ActivateMode(ToolMode.Wypalanie);
			
			Picker.instance.LosujBumpa();
			
			BurnPage.BroadcastMessage("StartBurning", SendMessageOptions.DontRequireReceiver);
			
			OrderPrev.DeactivateOrder();
		}
		
		if(button_id == Buttons.GlinkaSelector)
		{
			SwithTo(ItemsSelector, Themes.NIC, false);
			// Each selector branch points Inventory at the selector page's widgets before filling
			// them.
			BrushSelectorPage brush_select_page = (BrushSelectorPage)ItemsSelector.GetComponent(typeof(BrushSelectorPage));
			Inventory.instance.SetSelectors(brush_select_page.CategorySelector, brush_select_page.BrushSelector);
			Inventory.instance.FillGlinkiSelector();
			// Preselects the clay stored in the current save.
			brush_select_page.BrushSelector.ManualItemSelect(Picker.instance.getSave().glinka_id);
			// This mode value tells HandleItemsSelector which page to return to.
			Picker.instance.malowanie_mode = MalowanieMode.Material;
		}
		
	}
	
	private void HandlePainting(Buttons button_id)
	{
		if(button_id == Buttons.Ready)
		{
			DzbanekIsReady();
		}
		
		
		if(button_id == Buttons.MainMenu || Input.GetKeyUp(KeyCode.Escape))
		{
			Picker.instance.Save();
			
			SwithTo(MainMenuPage, Themes.NIC, false);
			Picker.instance.ActivateMode(ToolMode.None);
			OrderPrev.DeactivateOrder();
		}
		
		if(button_id == Buttons.Reset)
		{
			Picker.instance.Reset(false);
		}
		
		// The brush, color and ornament branches share the items selector page. They differ in the
		// fill call and in the malowanie_mode they leave behind.
		if(button_id == Buttons.BrushesSelector)
		{
			SwithTo(ItemsSelector, Themes.NIC, false);
			BrushSelectorPage brush_select_page = (BrushSelectorPage)ItemsSelector.GetComponent(typeof(BrushSelectorPage));
			Inventory.instance.SetSelectors(brush_select_page.CategorySelector, brush_select_page.BrushSelector);
			Inventory.instance.PaintingFillCategorySelector();
			Inventory.instance.FillWzorkiSelector();
			Picker.instance.malowanie_mode = MalowanieMode.Wzorki;
		}
		
		if(button_id == Buttons.ColorsSelector)
		{
			SwithTo(ItemsSelector, Themes.NIC, false);
			BrushSelectorPage brush_select_page = (BrushSelectorPage)ItemsSelector.GetComponent(typeof(BrushSelectorPage));
			Inventory.instance.SetSelectors(brush_select_page.CategorySelector, brush_select_page.BrushSelector);
			Inventory.instance.FillColorsSelector();
			Picker.instance.malowanie_mode = MalowanieMode.Farby;
		}
		
		if(button_id == Buttons.OrnametSelector)
		{
			SwithTo(ItemsSelector, Themes.NIC, false);
			BrushSelectorPage brush_select_page = (BrushSelectorPage)ItemsSelector.GetComponent(typeof(BrushSelectorPage));
			Inventory.instance.SetSelectors(brush_select_page.CategorySelector, brush_select_page.BrushSelector);
			Inventory.instance.FillOrnamentsSelector();
			Picker.instance.malowanie_mode = MalowanieMode.Uszy;
			// Preselection happens after filling, so the saved ornament ID is looked up in the new
			// list.
			brush_select_page.BrushSelector.ManualItemSelect(Picker.instance.getSave().ornament_id);
		}
		
	}
	
	public void HandleAuction(Buttons button_id)
	{
		if(button_id == Buttons.SellDone)
		{
			Sounds.instance.Sold.Play();
			Sell aukcja = (Sell)SellPage.GetComponent(typeof(Sell));
			AudioSource dzwiekSprzedano = (AudioSource)aukcja.SoldText.GetComponent(typeof(AudioSource));
			// Stops the sold text's own sound.
			dzwiekSprzedano.Stop();
			
			// With no pots left, the menu goes to the main menu; otherwise the collection selector
			// is refilled and set to the scheduled pot first.
			if(SaveGame.instance.getSavedDzbaneksNo() == 0)
			{
				SwithTo(MainMenuPage, Themes.Gniecenie, true);
			}
			else
			{
				MenuSelector atachedSelector = (MenuSelector) CollectionPage.GetComponentInChildren(typeof(MenuSelector));
				SaveGame.instance.FillCollectionSelector(atachedSelector);
				atachedSelector.manualSelectCollectionItem(SaveGame.instance.getSheduledDzban());
				
				SwithTo(CollectionPage, Themes.Kolekcja, true);
			}
		}
	}
	
	private void HandleItemsSelector(Buttons button_id)
	{
		// Painting modes go back to painting only on Create, and the mode is cleared to None
		// there.
		if(Picker.instance.malowanie_mode == MalowanieMode.Wzorki || Picker.instance.malowanie_mode == MalowanieMode.Farby || Picker.instance.malowanie_mode == MalowanieMode.Uszy)
		{ if(button_id == Buttons.Create)
			{
				SwithTo(PaintingPage, Themes.NIC, false);
				Picker.instance.malowanie_mode = MalowanieMode.None;
			}
		}
		else
		{
			SwithTo(ModelingPage, Themes.NIC, false);
		}
		
		// Undo reads malowanie_mode after the Create check may have reset it.
		if(button_id == Buttons.Undo)
		{
			if(Picker.instance.malowanie_mode == MalowanieMode.Wzorki)
			{
				Picker.instance.UndoWzorek();
			}
			
			if(Picker.instance.malowanie_mode == MalowanieMode.Farby)
			{
				Picker.instance.UndoFarbe();
			}
		}
	}
	
	private void HandleAbout(Buttons button_id)
	{
		if(button_id == Buttons.MainMenu || Input.GetKeyUp(KeyCode.Escape)) 
		{
			SwithTo(MainMenuPage, Themes.NIC, false);
		}
		
		if(button_id == Buttons.OnlineHelp)
		{
			Invoke("OnlineHelpAction", waitTime);
		}
		if(button_id == Buttons.MoreGames)
		{
			Invoke("MoreGamesAction", waitTime);
		}
		
		if(button_id == Buttons.MuteSound)
		{
			// Toggles between 1 and 0: 1 - 1 gives 0 and 1 - 0 gives 1.
			SaveGame.SoundONOFF = 1 - SaveGame.SoundONOFF;
		}
		
		if(button_id == Buttons.AdresWWW)
		{
			Application.OpenURL("http://www.gamestudio.example");
		}
		
		//--- LANGUAGE BUTTON -- the war is coming ;)
		
		if(button_id == Buttons.LanguageMenuButton)
		{
			if(!language_selector_visible)
			{
				
				// Slides the panel over 0.5 s to local position (-1.26, 0, 0), or back to zero on
				// the next press.
				Go.to(LanguageSelector.transform, 0.5f, new GoTweenConfig().localPosition(Vector3.left*1.26f, false).setEaseType(GoEaseType.CubicOut));
			}
			else
			{
				Go.to(LanguageSelector.transform, 0.5f, new GoTweenConfig().localPosition(Vector3.zero, false).setEaseType(GoEaseType.CubicIn));
			}
			language_selector_visible = !language_selector_visible;
		}
		
		if(button_id == Buttons.LanguageButton1)
		{
			TextManager.SelectLanguage(SystemLanguage.English);
			// Each flag index picks an entry in LanguageFlag.Flags. They do not follow button
			// order: Japanese uses 5 and Chinese 6, so the array order in the inspector decides
			// which flag is shown.
			SelectedLanguageIndicator.ChangeFlag(0);
		}
		if(button_id == Buttons.LanguageButton2)
		{
			//set french!!!
			TextManager.SelectLanguage(SystemLanguage.French);
			SelectedLanguageIndicator.ChangeFlag(1);
		}
		if(button_id == Buttons.LanguageButton3)
		{
			TextManager.SelectLanguage(SystemLanguage.Italian);
			SelectedLanguageIndicator.ChangeFlag(2);
		}
		if(button_id == Buttons.LanguageButton4)
		{
			TextManager.SelectLanguage(SystemLanguage.Polish);
			SelectedLanguageIndicator.ChangeFlag(3);
		}
		if(button_id == Buttons.LanguageButton5)
		{
			TextManager.SelectLanguage(SystemLanguage.German);
			SelectedLanguageIndicator.ChangeFlag(4);
		}
		if(button_id == Buttons.LanguageButton6)
		{
			TextManager.SelectLanguage(SystemLanguage.Chinese);
			SelectedLanguageIndicator.ChangeFlag(6);
		}
		if(button_id == Buttons.LanguageButton7)
		{
			TextManager.SelectLanguage(SystemLanguage.Japanese);
			SelectedLanguageIndicator.ChangeFlag(5);
		}
		if(button_id == Buttons.LanguageButton8)
		{
			TextManager.SelectLanguage(SystemLanguage.Spanish);
			SelectedLanguageIndicator.ChangeFlag(7);
		}
		if(button_id == Buttons.LanguageButton9)
		{
			TextManager.SelectLanguage(SystemLanguage.Russian);
			SelectedLanguageIndicator.ChangeFlag(8);
		}
		
		

		
	}
	
	void OnlineHelpAction()
	{
		Application.OpenURL("http://www.gamestudio.example/Pottery/onlinehelp/");
	}
	
	void MoreGamesAction()
	{
		Application.OpenURL("http://www.gamestudio.example/MoreGames");	
	}
	
	public void HandleBurning(Buttons button_id)
	{
		if(button_id == Buttons.BurnDone)
		{
			FlurryAndroid.logEvent("Dzbanek wypalony", false);
			// With any paints, patterns or ornaments owned, the pot goes on to painting at create
			// state 2; with none, it goes straight to the photo page.
			if(SaveGame.FarbyNo != 0 || SaveGame.WzorkiNo != 0 || SaveGame.OrnamentsNo != 0)
			{
				SwithTo(PaintingPage, Themes.Malowanie, false);
				SaveGame.setCreateState(2);
				Picker.instance.ActivateMode(ToolMode.Malowanie);
				OrderPreview.instance.UpdatePodobienswo();
				OrderPrev.ActivateOrder();
			}
			else
			{
				
				DzbanekIsReady();
				
			}
		}
	}
	
	public void HandleOrderPreview(Buttons button_id)
	{
		// Back returns to the page that matches the create state; any other state leaves the menu
		// where it is.
		if(button_id == Buttons.Back)
		{
			if(SaveGame.getCreateState() == 1) 	SwithTo(ModelingPage, Themes.NIC, false);
			if(SaveGame.getCreateState() == 2) 	SwithTo(PaintingPage, Themes.NIC, false);
		}
	}
	
	public void HandleEmailBox(Buttons button_id)
	{
		if(button_id == Buttons.MainMenu || Input.GetKeyUp(KeyCode.Escape))
		{
			SwithTo(MainMenuPage, Themes.NIC, false);
			// The early return skips the remaining button checks once the switch has started.
			return;
		}
		
		if(button_id == Buttons.NextMail)
		{
			EmailBox.BroadcastMessage("NextMail", SendMessageOptions.DontRequireReceiver);
		}
		
		if(button_id == Buttons.PrevMail)
		{
			EmailBox.BroadcastMessage("PrevMail", SendMessageOptions.DontRequireReceiver);
		}
		
		if(button_id == Buttons.Yes)
		{
			EmailBox.BroadcastMessage("SendOrder", SendMessageOptions.DontRequireReceiver);
		}
		
		if(button_id == Buttons.No)
		{
			SwitchToCollection();
			// The explicit Wlot follows because SwitchToCollection may not start an animated
			// switch.
			CameraControl.Wlot();
		}
	}
	
	private void HandlePhotoPage(Buttons button_id)
	{
	}
	
	
	public void HandlePremiumContentPage(Buttons button_id)
	{
		if(button_id == Buttons.MainMenu || Input.GetKeyUp(KeyCode.Escape))
		{
			SwithTo(MainMenuPage, Themes.NIC, false);
		}
	}
	
	public void DzbanekIsReady()
	{
		SwithTo(PhotoPage, Themes.Photo, false);
		Picker.instance.ActivateMode(ToolMode.None);
		OrderPrev.DeactivateOrder();
	}
	
	public void SwitchToCollection()
	{
		// With no saved pots, it falls back to the main menu.
		if(SaveGame.instance.getSavedDzbaneksNo () > 0)
		{
			OrderPrev.UpdatePhoto();
			EnterCollectionMode(true);
			burnController.NormalFX.SetActiveRecursively(false);
			
			MenuSelector atachedSelector = (MenuSelector) CollectionPage.GetComponentInChildren(typeof(MenuSelector));
			SaveGame.instance.FillCollectionSelector(atachedSelector);
			
			// Selects the last edited pot and schedules loading whichever ID the selector ended
			// on.
			atachedSelector.manualSelectCollectionItem(SaveGame.getLastEditedSaveID());
			SaveGame.instance.SheduleLoadCollectionDzban(atachedSelector.getSelectionID());
			OrderPreview.instance.SetCollectionSelector(atachedSelector);
			if(PlayerPrefs.GetInt("Start In Collection", 0) != 1)
				SwithTo(CollectionPage, Themes.Kolekcja, true);
			else
				atachedSelector.onWlotStart();
			
		}
		else
		{
			SwithTo(MainMenuPage, Themes.Gniecenie, true);
		}
	}
	
	//this has many parameters
	public void SwithTo(MenuPage next_menu, Themes next_theme, bool podmien) 
	{
		// Input stays blocked until onWylotEnd.
		block_input = true;
		WlatujacyButton.onToggle();
		next_menu.BroadcastMessage("resetSliderPos", SendMessageOptions.DontRequireReceiver);
		menu_is_being_switched = true;
		next_menu_state = next_menu.IdentyfikatorMenu;	
		
		// AktywneMenu is still the page being left, so this turns off demo mode only when leaving
		// About.
		if(AktywneMenu == AboutPage)
		{
			Picker.instance.EnableDemoMode(false);
		}
		
		// A theme change means the camera snaps in onWylotEnd. Without one, the camera animates
		// now toward the pot view (Wlot) or away from it (Wylot), by the target's DzbanekCentrum
		// flag.
		if(next_theme != Themes.NIC)
		{
			instant_camera_move = true;
			ThemeControl.instance.SwithTheme(next_theme, podmien);
		}
		else
		{
			instant_camera_move = false;
			if(next_menu.DzbanekCentrum)
				CameraControl.Wlot();
			else
				CameraControl.Wylot();
		}
		
		// The wheel object is active only on the main, collection and painting pages.
		if(next_menu == MainMenuPage || next_menu == CollectionPage || next_menu == PaintingPage)
		{
			Globus.gameObject.SetActiveRecursively(true);
		}
		else
		{
			Globus.gameObject.SetActiveRecursively(false);
		}
		
		
		TargetMenu = next_menu;
		// Stopping first restarts the fade even if one is already playing.
		animation.Stop();
		animation.Play("Fade In"); //w fajny sposób !
		// Only the page being left is notified here; the target hears onWlotStart later in
		// onWylotEnd.
		AktywneMenu.BroadcastMessage("onWylot", SendMessageOptions.DontRequireReceiver);
	}
	
	public void onWylotEnd()
	{
		animation.Stop();
		animation.Play("Fade Out"); //w fajny sposób ! aha i dzwięk głowny !!!
		// The camera moves while the fade covers the screen, and then the fade plays out on the
		// new page.
		MoveGUICamera(TargetMenu);
		
		AktywneMenu.BroadcastMessage("onWylotEnd", SendMessageOptions.DontRequireReceiver);
		TargetMenu.BroadcastMessage("onWlotStart", SendMessageOptions.DontRequireReceiver);
		
		if(instant_camera_move)
		{
			if(TargetMenu.DzbanekCentrum) 
			{
				CameraControl.WlotInstant();
				
			}
			else
			{
				CameraControl.WylotInstant();
				
			}
		}
		
		// Input reopens here, before onWlotEnd commits menu_state.
		block_input = false;
		
	}
	
	public void onWlotEnd()
	{
		// Commits the switch; from here HandleButton dispatches to the new page's handler.
		AktywneMenu = TargetMenu;
		menu_is_being_switched = false;
		menu_state = AktywneMenu.IdentyfikatorMenu;
	
		AktywneMenu.BroadcastMessage("onWlotEnd", SendMessageOptions.DontRequireReceiver);
	}
	
	public void setFade(float fade)
	{
		for(int i = 0; i != FadeMaterials.Length; i++)
		{
			// Rewrites the alpha of each material's _Color and keeps its RGB.
			Color tmp = FadeMaterials[i].GetColor("_Color");
			tmp.a = fade;
			FadeMaterials[i].SetColor("_Color", tmp);
		}
	
	}
	
	
	
	
	
	
	public void MoveGUICamera(MenuPage target)
	{
		if(Application.isPlaying)
		{
			// Turns off every glue master collected in Awake, then enables only the target page's
			// one.
			for( int i =0; i != GlueMasters.Length;i++)
				GlueMasters[i].UpdateMe = false;
			
		}
		IconGlueMaster tmp = target.GetComponent<IconGlueMaster>();
		if(tmp != null) tmp.UpdateMe = true;
		
		// Copies only x and y of the target, so the GUI camera keeps its own depth.
		Vector3 tmpPos =  GUICameraHandler.transform.position;
		tmpPos.x = target.transform.position.x;
		tmpPos.y = target.transform.position.y;
		GUICameraHandler.transform.position = tmpPos;
	}
	
	
	
}
