// The scene builder: Unity's scene files are not part of src/, so each scene's objects, their
// Inspector values and the scripts' wiring are built here, as shared/DESIGN.md lists them.
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
    /// <summary>
    /// Engine.Frame calls this after clearing every object, so each load rebuilds the scene from
    /// nothing; index 0 is the menu, and every other index gets the one mission layout.
    /// </summary>
    public static void Build(int scene)
    {
        if (scene == 0)
            Menu();
        else
            Mission();
    }

    static GameObject Obj(string name, bool on = true)
    {
        // Objects start active, and SetActive(false) runs here before any component is added, so
        // scripts on such objects get Awake and OnEnable only when something activates them later.
        var o = new GameObject(name);
        o.SetActive(on);
        return o;
    }

    static GameObject[] Objs(string name, int count, bool on)
    {
        // Each name gets its index as a suffix: Objs("levelsLocks", 15, true) makes levelsLocks0
        // through levelsLocks14, the names the tests use.
        return Enumerable.Range(0, count).Select(i => Obj(name + i, on)).ToArray();
    }

    static Sprite[] Sprites()
    {
        // These are five separate instances, one per gun, so the tests can tell by reference which
        // array a button's sprite came from.
        return Enumerable.Range(0, 5).Select(i => new Sprite()).ToArray();
    }

    static void Menu()
    {
        GameObject main = Obj("MainPanel"), mission = Obj("MissionPanel"), exit = Obj("ExitPanel"), upper = Obj("UpperMenu", false),
            model = Obj("StoreModel", false), bg = Obj("bgSprite");
        var locks = Objs("levelsLocks", 15, true);
        // InitializeAds is built inactive so that its private id fields can be filled by
        // reflection before its Awake and OnEnable run; ads.SetActive(true) below then starts it
        // with those ids.
        GameObject ads = Obj("InitializeAds", false), menu = Obj("MainmenuManager"), manager = Obj("MainManager"),
            selection = Obj("levelSelection"), levels = Obj("Levelss"), store = Obj("Store", false);
        GameObject[] gunModels = Objs("GunModels", 5, false), gunsButtons = Objs("GunsButtons", 5, true), arrows = Objs("Arrow", 15, false);
        var txtPrice = Obj("txtPrice").AddComponent<Text>();
        GameObject btnBuy = Obj("btnBuy", false), equipped = Obj("Equipped", false), btnMisson = Obj("btnMisson", false),
            arrowMission = Obj("ArrowMission", false), loading = Obj("Loading");
        var totalCash = Obj("TotalCash").AddComponent<Text>();
        var typing = Obj("Typing", false);
        var txtStory = Obj("txtStory").AddComponent<Text>();

        var initializeAds = ads.AddComponent<InitializeAds>();
        var ids = new[] { ("appId", "app-id"), ("BannerId", "banner-id"), ("RectangleID", "rectangle-id"), ("NativeID", "native-id"),
            ("cSmartBanner", "csmart-banner-id"), ("InterstitialId", "interstitial-id"), ("unityID", "unity-id") };
        // Each name must match a private instance field of InitializeAds exactly; otherwise
        // GetField gives null and SetValue throws.
        foreach (var (field, id) in ids)
            typeof(InitializeAds).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(initializeAds, id);
        ads.SetActive(true);

        // On active objects such as this one, AddComponent sends Awake and OnEnable before the
        // fields below are set, and only Start, on the next frame, sees the full wiring.
        var mainmenu = menu.AddComponent<MainmenuManager>();
        mainmenu.Exit = exit;
        mainmenu.Mian = main;
        mainmenu.levelsPanel = mission;
        mainmenu.Store = store;

        var mainManager = manager.AddComponent<MainManager>();
        mainManager.UpperMenu = upper;
        mainManager.MainPanel = main;
        mainManager.MissionPanel = mission;
        mainManager.StorePanel = store;
        mainManager.ExitPanel = exit;
        mainManager.StoreModel = model;
        mainManager.bgSprite = bg;

        var select = selection.AddComponent<levelSelection>();
        select.store = store;
        select.levelsp = mission;
        select.main = main;
        select.levelsLocks = locks;

        levels.AddComponent<Levelss>().lockss = locks;

        // Store sits on an inactive object, so its messages wait until a command such as LoadLevel
        // activates the store.
        var shop = store.AddComponent<Store>();
        shop.GunModels = gunModels;
        shop.GunsButtons = gunsButtons;
        // Each gun button gets an Image, the component whose sprite the tests read back.
        foreach (var button in gunsButtons)
            button.AddComponent<Image>();
        shop.Arrow = arrows;
        shop.Gunsbtn_Green = Sprites();
        shop.Gunsbtn_Yellow = Sprites();
        // Prices go by gun index: gun 1 at 2000 costs more than the 1500 cash in the store test.
        shop.price = new[] { 1000, 2000, 3000, 4000, 5000 };
        shop.txtPrice = txtPrice;
        shop.btnBuy = btnBuy;
        shop.Equipped = equipped;
        shop.btnMisson = btnMisson;
        shop.ArrowMission = arrowMission;
        shop.Loading = loading;
        shop.TotalCash = totalCash;

        // isPlaying starts true so the briefing test can see Typing stop it; Typing is on an
        // inactive object, so it starts only when a command activates it.
        typing.AddComponent<AudioSource>().isPlaying = true;
        typing.AddComponent<Typing>().txtStory = txtStory;
    }

    static void Mission()
    {
        var player = Obj("player");
        player.AddComponent<FPSPlayer>();
        var objective = Obj("objective");
        // The objective is ten units along x, so the DoButton test puts the player 4, 2 and 10
        // units away.
        objective.transform.position = new Vector3(10, 0, 0);
        GameObject btnDo = Obj("btnDo", false), gameover = Obj("gameover"), gameclear = Obj("gameclear"), gamepause = Obj("gamepause"),
            map = Obj("map"), btnFire = Obj("btnFire"), healthPannel = Obj("HealthPannel", false), poortext = Obj("poortext", false),
            healthtext = Obj("healthtext");
        var autoFire = Obj("AutoFire").AddComponent<Toggle>();
        GameObject ui2freak = Obj("ui2freak"), ui3 = Obj("ui3");
        var health = Obj("health").AddComponent<Slider>();
        GameObject controls = Obj("controls"), pausebtn = Obj("pausebtn"), missionpanel = Obj("missionpanel", false), btnAutoFire = Obj("btnAutoFire");
        // Fifteen inactive objects of each kind, indexed like the level locks; the tests expect
        // Enemies4 on for level 4.
        GameObject[] missions = Objs("missions", 15, false), enemies = Objs("Enemies", 15, false);
        GameObject hackScreen = Obj("hackScreen"), hackEffect = Obj("hackEffect");

        var controller = Obj("gamecontroler").AddComponent<gamecontroler>();
        controller.gameover = gameover;
        controller.gameclear = gameclear;
        controller.gamepause = gamepause;
        controller.map = map;
        controller.btnFire = btnFire;
        controller.HealthPannel = healthPannel;
        controller.poortext = poortext;
        controller.healthtext = healthtext;
        controller.AutoFire = autoFire;
        controller.ui2freak = ui2freak;
        controller.player = player;
        controller.ui3 = ui3;
        controller.health = health;

        var control = Obj("Mission_control").AddComponent<Mission_control>();
        control.controls = controls;
        control.pausebtn = pausebtn;
        control.missionpanel = missionpanel;
        control.btnAutoFire = btnAutoFire;
        control.missions = missions;
        control.Enemies = enemies;

        var objectives = Obj("objectives").AddComponent<objectives>();
        objectives.player = player;
        objectives.objective = objective;
        objectives.btnDo = btnDo;

        Obj("Blast").AddComponent<Blast>();
        // This is set after AddComponent, so Awake and OnEnable still see the class's own initial
        // value.
        Obj("ItemBlast").AddComponent<ItemBlast>().Total_mineblast = 2;

        var hack = Obj("hacking");
        // The Animator is added before hacking, so that script finds one even from its own Awake.
        hack.AddComponent<Animator>();
        var hacking = hack.AddComponent<hacking>();
        hacking.hackScreen = hackScreen;
        hacking.hackEffect = hackEffect;
    }
}
