// The scenes "Menu" and "game", built in code as their scene files would hold them: each script on
// its own object with the fields it reads set, and each button an object whose UIButtonMessage is
// aimed at its script's object and method, as NGUI wires them. No art; sounds are blank placeholders.
using UnityEngine;

/// <summary>
/// Both builders run inside Host's scene load while Host.building is set, so SetActive calls here
/// wake nothing. After the builder returns, Load awakens each active root and its active children.
/// The panels switched off at the end of Menu and Game therefore get no Awake until they are shown.
/// </summary>
public static class Scenes {
	/// <summary>
	/// The parent is attached before localPosition is set because the parent setter keeps the world
	/// position; setting x and y first would turn them into world coordinates. Set this way they
	/// are offsets: FootPoint at (0, -0.6) under run_0 at (0, 0.5) ends at world y -0.1.
	/// </summary>
	static GameObject Obj (string name, GameObject parent = null, float x = 0, float y = 0) {
		GameObject go = new GameObject(name);
		if (parent != null)
			go.transform.parent = parent.transform;
		go.transform.localPosition = new Vector3(x, y, 0);
		return go;
	}

	/// <summary>A button aimed at target (itself when null) and its method.</summary>
	static GameObject Button (string name, GameObject parent, GameObject target, string functionName) {
		GameObject go = Obj(name, parent);
		UIButtonMessage message = go.AddComponent<UIButtonMessage>();
		// A null target aims the button at its own object, so a script added to that object
		// afterwards, as Magnet and AddLife get in Game, receives the message.
		message.target = target ?? go;
		message.functionName = functionName;
		return go;
	}

	static UILabel Label (string name, GameObject parent) {
		return Obj(name, parent).AddComponent<UILabel>();
	}

	/// <summary>A box collider on an object of its own.</summary>
	static GameObject Box (string name, GameObject parent, float x, float y, float width, float height) {
		GameObject go = Obj(name, parent, x, y);
		// With offset left at zero the box is centred on the object, so x and y give its middle: a
		// box 25 wide at 12.5 spans 0 to 25.
		go.AddComponent<BoxCollider2D>().size = new Vector2(width, height);
		return go;
	}

	public static void Menu () {
		new GameObject("LoadGAME").AddComponent<LoadGAME>();
		new GameObject("Buy_Methed").AddComponent<Buy_Methed>();
		// IAPTools calls DontDestroyOnLoad on its object in Start, so that object outlives the
		// load of game. payCodes gets nine entries, so buyItem takes indexes 0 to 8.
		IAPTools iap = new GameObject("IAPTools").AddComponent<IAPTools>();
		iap.appID = "300000000000";
		iap.appKEY = "0000000000000000";
		iap.payCodes = new string[9];
		for (int i = 0; i < 9; i++)
			iap.payCodes[i] = "30000000000000" + (i + 1);

		GameObject background = Obj("Background");
		GameObject buttonList = Obj("ButtonList");
		GameObject menu = Obj("Main_menu");
		Main_menu_script main = menu.AddComponent<Main_menu_script>();
		Judge_hide judge = Obj("Judge_hide").AddComponent<Judge_hide>();
		// The five buttons are aimed at Main_menu, so a click reaches Main_menu_script there;
		// Judge_hide gets the same five objects as BT1 to BT5.
		judge.BT1 = Button("Start", buttonList, menu, "Main_menu_startGame");
		judge.BT2 = Button("Leaderboard", buttonList, menu, "Main_menu_BillBorad");
		judge.BT3 = Button("Shop", buttonList, menu, "Main_menu_gameshop");
		judge.BT4 = Button("Settings", buttonList, menu, "Main_menu_setGame");
		judge.BT5 = Button("Exit", buttonList, menu, "Main_menu_Exit");
		Button("More", null, menu, "Main_menu_more");

		GameObject billBoard = Obj("BillBoard_panel");
		Hightese_sc highest = billBoard.AddComponent<Hightese_sc>();
		highest.Feshu = Label("Highest", billBoard);
		highest.ThisPannel = billBoard;
		Button("BillBoard_Close", billBoard, billBoard, "close");

		GameObject setGame = Obj("SetGame_panel");
		// Game_set names its panel (selefobj), and it loads the saved volume at launch, so it isn't on that hidden panel.
		Game_set set = Obj("Game_set").AddComponent<Game_set>();
		set.selefobj = setGame;
		// Program's slide command writes UISlider.value on this object and then sends it OnClick,
		// which its UIButtonMessage turns into Sound_Click on the Game_set object.
		set.thiscount = Button("Volume", setGame, set.gameObject, "Sound_Click");
		set.thiscount.AddComponent<UISlider>();
		Button("SetGame_Close", setGame, set.gameObject, "SetGame_Eixt");

		GameObject shop = Shop("Shop_panel");
		GameObject loading = Obj("LoadGame_panel");
		Obj("LoadBar", loading, -200, 0).AddComponent<LoadAnimation_move>();

		main.billBord_panel = billBoard;
		main.setgame_panel = setGame;
		main.gameshop_panel = shop;
		main.LoadGame_panel = loading;
		judge.St_pannl = setGame;
		judge.Sp_pannl = shop;
		judge.Bb_pannl = billBoard;
		judge.Shop_pannl = shop;
		judge.GmLoad_pannl = loading;
		Decide_size size = Obj("Decide_size").AddComponent<Decide_size>();
		size.BackgroudImg = background.transform;
		size.ButtonList = buttonList.transform;
		// These are hidden last, after every reference is wired. While hidden, GameObject.Find
		// skips these panels and their buttons, so "click BillBoard_Close", for one, reports no
		// such button until the panel is shown.
		billBoard.SetActive(false);
		setGame.SetActive(false);
		shop.SetActive(false);
		loading.SetActive(false);
	}

	/// <summary>The shop, as the menu has it and the game's shop window holds it.</summary>
	static GameObject Shop (string name) {
		GameObject panel = Obj(name);
		Shoping shoping = panel.AddComponent<Shoping>();
		// Every shop button is aimed at the panel, where Shoping lives, so the game's Shop_window
		// carries its own Shop_Close as well.
		shoping.thisgameobj = panel;
		shoping.LB_showMONEY = Label("Coins", panel);
		shoping.LB2_ShowALLdaoju = Label("Items", panel);
		shoping.LB3_ShowMessage = Label("Message", panel);
		Button("BuyRelive", panel, panel, "BuyLifetime");
		Button("BuyFly", panel, panel, "Buy_FlyTime");
		Button("BuyLife", panel, panel, "Buy_AddLife");
		Button("BuyMagnet", panel, panel, "Buy_AttractMoneyTimes");
		Button("Shop_Close", panel, panel, "CloseThis");

		// ImgName and labelName match the names given below to each pack's child and grandchild.
		// Each Pack gets a UIButtonMessage with no target or function set here.
		JifeiControl packs = Obj("Packs", panel).AddComponent<JifeiControl>();
		packs.ImgName = "Img";
		packs.labelName = "Price";
		packs.buttonslist = new GameObject[9];
		packs.lablelist = new UILabel[9];
		packs.buttonEvet = new UIButtonMessage[9];
		for (int i = 0; i < 9; i++) {
			packs.buttonslist[i] = Obj("Pack" + (i + 1), packs.gameObject);
			packs.buttonslist[i].AddComponent<UIButtonMessage>();
			Label("Price", Obj("Img", packs.buttonslist[i]));
		}
		shoping.HideBT = packs.buttonslist[0];
		return panel;
	}

	public static void Game () {
		new GameObject("Runner_Attribute").AddComponent<Runner_Attribute>();
		GameObject camera = Obj("Box_AddCamera", null, 1, 1);
		camera.AddComponent<Camera_move>();
		camera.AddComponent<AudioSource>();
		Play_allsoumd sounds = camera.AddComponent<Play_allsoumd>();
		sounds.Money_domp = new AudioClip("money");
		sounds.Jump_up = new AudioClip("jump");
		sounds.Buttion_click = new AudioClip("click");
		sounds.ByKilled = new AudioClip("hit");
		sounds.AddLife = new AudioClip("life");
		sounds.DashDong = new AudioClip("dash");
		sounds.AttactSound = new AudioClip("attack");
		sounds.Sou = new AudioClip("swish");

		// run_0 is 0.8 by 1 and centred at y 0.5, so its bottom sits at y 0, on the top of each
		// ground box (centre -0.5, height 1). Physics2D lets it fall a step and then pushes it
		// back onto that top.
		GameObject runner = Box("run_0", null, 0, 0.5f, 0.8f, 1);
		runner.AddComponent<Rigidbody2D>();
		runner.AddComponent<Animator>();
		runner.AddComponent<AudioSource>();
		GameObject foot = Obj("FootPoint", runner, 0, -0.6f);
		// AttBox is a child of run_0, so Physics2D counts it as part of the runner's body and
		// never pairs it with the runner's own box. As a trigger it only raises OnTriggerEnter2D.
		GameObject attackBox = Box("AttBox", runner, 0.8f, 0, 1.2f, 1.2f);
		attackBox.GetComponent<BoxCollider2D>().isTrigger = true;
		user_move move = runner.AddComponent<user_move>();
		move.FootPoint = foot;
		Runner_Jump jump = runner.AddComponent<Runner_Jump>();
		jump.es = foot;
		jump.jump = false;
		jump.Jump_clip = sounds.Jump_up;
		runner.AddComponent<Runner_Collision>().Run_0obj = runner;
		Runner_attKiller attack = runner.AddComponent<Runner_attKiller>();
		attack.AttBox = attackBox;
		attack.Run_0 = runner;

		for (int i = 0; i < 3; i++)
			Obj("Background" + (i + 1), null, i * 20, 0).AddComponent<BackGroudImg_move>().thiscamere = camera;
		// Five plans start 25 apart, at x 0, 25, 50, 75 and 100, which matches a section's length.
		for (int p = 1; p <= 5; p++) {
			GameObject plan = Obj("plan" + p, null, (p - 1) * 25, 0);
			plan.AddComponent<plan2_random>();
			// All eight layouts of a plan are built at the plan's origin, overlapping, and all are
			// left active here. Their names run from plan1map_01 to plan5map_08.
			for (int v = 1; v <= 8; v++)
				Layout(Obj(plan.name + "map_0" + v, plan), v, runner, sounds.Money_domp);
			// Trigger sits 35 along its plan, 10 past the section's end (plan1's is at x 35). It
			// gets no collider, so Physics2D sends it no contact messages.
			Obj("Trigger", plan, 35, 0).AddComponent<trigger_move>().Camera_obj = camera;
		}

		GameObject left = Obj("Left_anchor");
		GameObject right = Obj("Right_anchor");
		GameObject leftTop = Obj("LeftTop_anchor");
		GameObject rightTop = Obj("RightTop_anchor");
		Ui_Btplace place = Obj("Ui_Btplace").AddComponent<Ui_Btplace>();
		place.Lftbutton = left.transform;
		place.RightButton = right.transform;
		place.LeftTop = leftTop.transform;
		place.RightTop = rightTop.transform;
		// These four are aimed at run_0, and SendMessage calls the method on each of its scripts,
		// so user_move, Runner_Jump and Runner_attKiller each receive every one of these messages.
		Button("Jump", left, runner, "jump_up");
		move.Dash_buttom = Button("Dash", right, runner, "Runner_startDash_Contorl");
		GameObject fly = Button("Fly", right, runner, "Runner_fly_contorl");
		Button("Attack", right, runner, "AttKiller");
		Button_attracteMoney magnet = Button("Magnet", rightTop, null, "Click_toAttaructMoney").AddComponent<Button_attracteMoney>();
		magnet.Panel_citetimes = Label("Magnet_count", magnet.gameObject);
		Button_countTimes counts = Button("AddLife", rightTop, null, "Runner_Addlife").AddComponent<Button_countTimes>();
		counts.myaddlifetimeslabel = Label("AddLife_count", counts.gameObject);
		counts.myFlytimeLabel = Label("Fly_count", fly);

		GameObject pausePanel = Obj("Pause_panel");
		pausePanel.AddComponent<User_stop_game>();
		Button("Resume", pausePanel, pausePanel, "Return_Now_Game");
		Button("Pause_Menu", pausePanel, pausePanel, "Retrun_Main_Menu");
		GameObject pause = Button("Pause", leftTop, null, "Start_click");
		pause.AddComponent<UISprite>();
		pause.AddComponent<Game_start>().Game_stopshow = pausePanel;

		GameObject lifeBar = Obj("Life_bar", leftTop);
		lifeBar.AddComponent<UIPanel>();
		Obj("Life_line").AddComponent<Life_line>().Life_num = lifeBar;
		Runner_defen score = Obj("Score", leftTop).AddComponent<Runner_defen>();
		score.lable_showWayDEF = Label("Distance", score.gameObject);
		score.lable_showMoneyDEF = Label("Coin_score", score.gameObject);
		score.lable_zongdefeng = Label("Total", score.gameObject);
		score.Runner = runner;
		score.GameStop_show = pausePanel;

		GameObject deathPanel = Obj("Death_panel");
		Runner_dealth death = Obj("Runner_dealth").AddComponent<Runner_dealth>();
		death.Runner_die_show = deathPanel;
		death.Run_0_object = runner;
		death.This_range = 10;
		death.Cameraobj = camera;
		death.Runner = runner;
		death.Relivetime_label = Label("Relive_times", deathPanel);
		death.ZDF_numLabel = Label("Death_total", deathPanel);
		death.Higest_NumLabel = Label("Death_best", deathPanel);
		Button("Revive", deathPanel, death.gameObject, "reLive");
		Button("PlayAgain", deathPanel, death.gameObject, "PlayOnceAgain");
		Button("Death_Menu", deathPanel, death.gameObject, "Retrun_Main_Menu");
		Button("Quit", deathPanel, death.gameObject, "quitGame");

		Game_shop gameShop = Obj("Game_shop").AddComponent<Game_shop>();
		gameShop.TellWiform = Obj("Prompt");
		Button("GotoShop", gameShop.TellWiform, gameShop.gameObject, "GotoBuy");
		Button("Prompt_Close", gameShop.TellWiform, gameShop.gameObject, "GameShop_Exit");
		gameShop.Shop_winform = Shop("Shop_window");
		Button("Shop_Return", gameShop.Shop_winform, gameShop.gameObject, "GameShop_Exit");

		// These are hidden after everything is wired. AttBox stays under the active runner but is
		// itself inactive, so Physics2D leaves it out until it is shown.
		attackBox.SetActive(false);
		pausePanel.SetActive(false);
		deathPanel.SetActive(false);
		gameShop.TellWiform.SetActive(false);
		gameShop.Shop_winform.SetActive(false);
	}

	/// <summary>
	/// Layout v of a 25 long track section: ground on the layer land, with a gap at 12..15 in the even
	/// layouts; five coins; an enemy at 20 but in layouts 1, 4 and 6; a trap over the gap in layout 4
	/// and a moving bridge over it in layout 6.
	/// </summary>
	static void Layout (GameObject map, int v, GameObject runner, AudioClip coinSound) {
		// Odd layouts get one ground box over x 0..25; even ones get 0..12 and 15..25, which
		// leaves the gap at 12..15. Layer 8 is the one Program names land.
		if (v % 2 == 1) {
			Box("ground", map, 12.5f, -0.5f, 25, 1).layer = 8;
		} else {
			Box("ground", map, 6, -0.5f, 12, 1).layer = 8;
			Box("ground", map, 20, -0.5f, 10, 1).layer = 8;
		}
		for (int i = 0; i < 5; i++) {
			// Coins lie at x 4, 5.5, 7, 8.5 and 10, at height 1. As triggers they never hold the
			// runner up and only raise OnTriggerEnter2D.
			GameObject coin = Box("coin", map, 4 + i * 1.5f, 1, 0.5f, 0.5f);
			coin.GetComponent<BoxCollider2D>().isTrigger = true;
			coin.AddComponent<Renderer>();
			MoneyBeBom money = coin.AddComponent<MoneyBeBom>();
			money.money_object = coin;
			money.Runner_obj = runner;
			money.target = runner.transform;
			money.moneyBom = coinSound;
		}
		// An enemy sits in layouts 2, 3, 5, 7 and 8. It is centred at 0.4 with height 0.8, so it
		// stands on the ground top at 0. It is solid, so the runner gets collision messages
		// against it and can land on its top.
		if (v != 1 && v != 4 && v != 6) {
			GameObject enemy = Box("enemy", map, 20, 0.4f, 0.8f, 0.8f);
			enemy.tag = "Killer";
			KillerScript killer = enemy.AddComponent<KillerScript>();
			killer.ThisKiller = enemy;
			killer.runnerobj = runner;
		}
		if (v == 4) {
			// The trap fills the top half of the gap, x 12..15 and y -0.5..0, on layer 9, which
			// Program names killerS. It isn't a trigger, so Physics2D lands the runner on it as on
			// ground.
			GameObject trap = Box("trap", map, 13.5f, -0.25f, 3, 0.5f);
			trap.layer = 9;
			Killer_xj xj = trap.AddComponent<Killer_xj>();
			xj.Thisxj = trap;
			xj.Settime = 1;
		}
		if (v == 6) {
			// The bridge spans x 12..15 and y -0.25..0.25 on the land layer, so its top stands
			// 0.25 above the ground.
			GameObject bridge = Box("bridge", map, 13.5f, 0, 3, 0.5f);
			bridge.layer = 8;
			BridgeMove move = bridge.AddComponent<BridgeMove>();
			move.ThisBrindge = bridge;
			move.MoveRange = 1;
			move.MoveSpeed = 0.01f;
		}
	}
}
