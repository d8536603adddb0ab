// The host's part: the game's scenes built in code, as the scene files would hold them, with the
// game's own scripts and field values, and the build list that loads them.
using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Scenes
{
    /// <summary>
    /// This is the build index of Level1_1. The eight scenes added before the levels take indexes 0
    /// to 7, so Level s_l sits at 8 + (s-1)*10 + l-1; for example, Level2_3 is at 20.
    /// </summary>
    public const int FirstLevel = 8;

    /// <summary>
    /// PartNames, PartX and PartY are parallel: entry i gives a body part's name and its offset
    /// from the fighter's root. Fighter stores part i at parts[i + 1], after the head.
    /// </summary>
    static readonly string[] PartNames = { "Hend_d_l", "Hend_u_l", "Hend_d_r", "Hend_u_r", "Leg_d_l", "Leg_u_l", "Leg_d_r", "Leg_u_r", "body_down" };
    static readonly float[] PartX = { -1.1f, -0.6f, 1.1f, 0.6f, -0.4f, -0.3f, 0.4f, 0.3f, 0f };
    static readonly float[] PartY = { 0.4f, 0.8f, 0.4f, 0.8f, -1.4f, -0.7f, -1.4f, -0.7f, 0f };
    static readonly string[] SpikedParts = { "Hend_d_l", "Hend_d_r", "Leg_d_l", "Leg_d_r" };
    /// <summary>
    /// WeaponKeys name the weapon slots and shop items in slot order. BoosterKeys and BoosterSets
    /// are parallel, so booster slot i also calls BoostersLVL's BoosterSets[i].
    /// </summary>
    static readonly string[] WeaponKeys = { "stick", "knife", "hammer", "duals", "gun", "lasers" };
    static readonly string[] BoosterKeys = { "shield", "force", "speed", "health", "dead", "invulnerability" };
    static readonly string[] BoosterSets = { "SetShield", "SetForce", "SetSpeed", "SetHealth", "SetDead", "SetInvulnerability" };

    static bool registered;

    public static void Register()
    {
        // Each call would append every scene to the build list again, so the flag lets
        // registration happen only once.
        if (registered)
        {
            return;
        }
        registered = true;
        // The order of AddScene calls sets the build indexes: Splash 0, MainMenu 1, P1Menu 2,
        // P2Menu 3, LevelSelect 4, InvMode 5, 2PMode 6 and Multiplayer 7. The levels follow from
        // 8.
        SceneManager.AddScene("Splash", Splash);
        SceneManager.AddScene("MainMenu", MainMenuScene);
        SceneManager.AddScene("P1Menu", P1MenuScene);
        SceneManager.AddScene("P2Menu", P2MenuScene);
        SceneManager.AddScene("LevelSelect", LevelSelectScene);
        SceneManager.AddScene("InvMode", InvModeScene);
        SceneManager.AddScene("2PMode", TwoPlayerScene);
        SceneManager.AddScene("Multiplayer", MultiplayerScene);
        for (int set = 1; set <= 5; set++)
        {
            for (int level = 1; level <= 10; level++)
            {
                // The loop variables are copied because the lambdas would otherwise all share them
                // and see their final values, set 6 and level 11, when the scene is later built.
                int s = set;
                int l = level;
                // The tenth scene of each set is the bonus scene; levels 1 to 9 are fights.
                SceneManager.AddScene(LevelName(s, l), () => { if (l == 10) BonusScene(s); else LevelScene(s, l); });
            }
        }
    }

    public static string LevelName(int set, int level)
    {
        return "Level" + set + "_" + level;
    }

    static string NextLevel(int set, int level)
    {
        // Level2_4 leads to Level2_5, Level3_10 to Level4_1, and Level5_10 back to LevelSelect.
        return level < 10 ? LevelName(set, level + 1) : set < 5 ? LevelName(set + 1, 1) : "LevelSelect";
    }

    // Building blocks.

    static GameObject Obj(string name, GameObject parent = null, float x = 0, float y = 0)
    {
        GameObject o = new GameObject(name);
        // A null parent makes a root object. The position is set after parenting, so x and y are
        // relative to the parent.
        o.transform.SetParent(parent == null ? null : parent.transform);
        o.transform.localPosition = new Vector3(x, y, 0);
        return o;
    }

    static T Add<T>(GameObject o) where T : Component, new()
    {
        return o.AddComponent<T>();
    }

    static Text Label(GameObject parent, string name, string text = "")
    {
        Text t = Add<Text>(Obj(name, parent));
        t.text = text;
        return t;
    }

    static UnityAction Call(object target, string method)
    {
        // The named method is bound to the target by name and must take no arguments. If no method
        // matches, the call throws, and the scene build stops at that button.
        return (UnityAction)Delegate.CreateDelegate(typeof(UnityAction), target, method);
    }

    /// <summary>
    /// The button is named after its first listener by the callers. The listeners run in the order
    /// given.
    /// </summary>
    static GameObject Button(GameObject parent, string name, params UnityAction[] calls)
    {
        GameObject o = Obj(name, parent);
        Button b = Add<Button>(o);
        foreach (UnityAction call in calls)
        {
            b.onClick.AddListener(call);
        }
        return o;
    }

    // One button for each named handler, named after it.
    static void Buttons(GameObject parent, MonoBehaviour script, string handlers)
    {
        // Handler names are separated by single spaces. Each button's name is the handler's name,
        // which is what Program's click command looks up.
        foreach (string h in handlers.Split(' '))
        {
            Button(parent, h, Call(script, h));
        }
    }

    // Fills the script's GameObject, Text, Image and InputField fields with new children named
    // after the fields.
    static T Fill<T>(T script) where T : MonoBehaviour
    {
        // DeclaredOnly leaves inherited fields alone. Fields of other types, such as arrays,
        // strings and numbers, are left for the scene code to set after Fill returns.
        foreach (FieldInfo f in typeof(T).GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
        {
            if (f.FieldType == typeof(GameObject))
            {
                f.SetValue(script, Obj(f.Name, script.gameObject));
            }
            else if (f.FieldType == typeof(Text) || f.FieldType == typeof(Image) || f.FieldType == typeof(InputField))
            {
                GameObject o = Obj(f.Name, script.gameObject);
                // The component type is known only at run time, so the generic AddComponent is
                // made for it by reflection and the new component is stored in the field.
                f.SetValue(script, typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(f.FieldType).Invoke(o, null));
            }
        }
        return script;
    }

    /// <summary>
    /// After Fill, every child sits directly under the script's object. The Move overloads put a
    /// child under the panel it belongs to.
    /// </summary>
    static void Move(Component c, GameObject parent)
    {
        c.transform.SetParent(parent.transform);
    }

    static void Move(GameObject o, GameObject parent)
    {
        o.transform.SetParent(parent.transform);
    }

    static Sprite Art(string name)
    {
        // The sprite carries only a name, which is what Show prints for it.
        Sprite s = new Sprite();
        s.name = name;
        return s;
    }

    // Prefabs.

    static Transform Blood()
    {
        GameObject o = Obj("Blood");
        Add<SpriteRenderer>(o).sprite = Art("blood");
        Add<Blood>(o);
        // Taking the tree out of the scene means the prefab's scripts never run; only copies made
        // from the returned transform do.
        Engine.MakePrefab(o);
        return o.transform;
    }

    static Transform Bullet()
    {
        GameObject o = Obj("Bullet");
        Add<SpriteRenderer>(o).sprite = Art("bullet");
        Add<Rigidbody2D>(o);
        Add<CircleCollider2D>(o).radius = 0.15f;
        Add<Bullet>(o).speed = 500;
        Engine.MakePrefab(o);
        return o.transform;
    }

    /// <summary>
    /// The head passes a null holder, and every other part hangs on the head's body. The collider
    /// radius is 0.45 for the head, 0.5 for body_down and 0.3 for the rest.
    /// </summary>
    static Rigidbody2D Part(GameObject root, string name, string tag, float x, float y, Rigidbody2D holder, Sprite skin, bool isPlayer)
    {
        GameObject o = Obj(name, root, x, y);
        o.tag = tag;
        Add<SpriteRenderer>(o).sprite = skin;
        Rigidbody2D body = Add<Rigidbody2D>(o);
        // Light enough that a struck fighter slides out of the AI's reach, so that it strikes again.
        body.drag = 1.5f;
        Add<CircleCollider2D>(o).radius = name == "Head" ? 0.45f : name == "body_down" ? 0.5f : 0.3f;
        Add<HingeJoint2D>(o).connectedBody = holder;
        // The spikes: only the outer limbs strike.
        if (Array.IndexOf(SpikedParts, name) >= 0)
        {
            Ships ships = Add<Ships>(o);
            // This is true on the player's spiked limbs and false on the enemy's.
            ships.isAiDamaged = isPlayer;
            ships.normalS = skin;
            ships.bloodS = Art("bloody");
        }
        return body;
    }

    static GameObject Weapon<T>(Transform hand, string name, float x) where T : Component, new()
    {
        // The weapon sits x to the side of the hand, shares the hand's object as parent and is
        // joined to the hand's body.
        GameObject o = Obj(name, hand.gameObject, x, 0);
        Add<SpriteRenderer>(o).sprite = Art(name.ToLower());
        Add<Rigidbody2D>(o);
        Add<HingeJoint2D>(o).connectedBody = hand.GetComponent<Rigidbody2D>();
        Add<CircleCollider2D>(o).radius = 0.35f;
        Add<T>(o);
        return o;
    }

    // The fighter, as SetSkin and Spawner use it, or the AI enemy.
    static Transform Fighter(int skin, bool isPlayer)
    {
        GameObject root = Obj((isPlayer ? "Fighter" : "Enemy") + skin);
        Sprite art = Art("skin" + skin);
        // Index 0 is the head and 1 to 9 follow PartNames. So parts[1] is Hend_d_l, parts[3] is
        // Hend_d_r and parts[9] is body_down, which the shield and weapons below rely on.
        Transform[] parts = new Transform[10];
        Rigidbody2D head = Part(root, "Head", isPlayer ? "Player" : "AIBody", 0, 1.5f, null, art, isPlayer);
        parts[0] = head.transform;
        for (int i = 0; i < PartNames.Length; i++)
        {
            parts[i + 1] = Part(root, PartNames[i], isPlayer ? "PlayerBody" : "AIBody", PartX[i], PartY[i], head, art, isPlayer).transform;
        }
        if (isPlayer)
        {
            Obj("Shield", parts[9].gameObject).tag = "Shield";
            PlayerHealth health = Add<PlayerHealth>(root);
            health.iHealth = 100;
            health.Parts2 = parts;
            move steer = Add<move>(root);
            steer._head = head.transform;
            steer.Speed = 20;
            // P1 and P2 each get their own empty array of ten transforms.
            Add<P1>(root).Parts2 = new Transform[10];
            Add<P2>(root).Parts2 = new Transform[10];
            GameObject gun = Obj("Gun", parts[3].gameObject, 0.4f, 0);
            Add<SpriteRenderer>(gun).sprite = Art("gun");
            Gun g = Add<Gun>(gun);
            g.bullet = Bullet();
            g.Spawn = Obj("Spawn", gun, 0.6f, 0).transform;
            g.anim = Obj("anim", gun);
            g.timeMax = 0.5f;
            // There are seven entries for six weapon keys: the duals take two, one on each hand,
            // and the gun built above is the sixth entry.
            Add<WeaponLVL>(root).Weapons = new GameObject[]
            {
                Weapon<Stick>(parts[3], "Stick", 0.5f), Weapon<Knife>(parts[3], "Knife", 0.5f), Weapon<Hammer>(parts[3], "Hammer", 0.5f),
                Weapon<DualS>(parts[1], "DualS", -0.5f), Weapon<DualS>(parts[3], "DualS", 0.5f), gun, Weapon<Lasers>(parts[3], "Lasers", 0.5f)
            };
        }
        else
        {
            // The enemy's head and limbs all carry the AIBody tag, and its root carries Enemy.
            root.tag = "Enemy";
            EnemyHealth health = Add<EnemyHealth>(root);
            // This is the default for invasion mode; LevelScene replaces it on each enemy.
            health.Health = 30;
            health.Parts2 = parts;
            AI ai = Add<AI>(root);
            ai._head = head.transform;
            ai.speed = 20;
        }
        Engine.MakePrefab(root);
        return root.transform;
    }

    static Transform[] Fighters(int count, bool isPlayer)
    {
        Transform[] skins = new Transform[count];
        for (int i = 0; i < count; i++)
        {
            // Index i gives both the name and the art, so Fighter3 and Enemy3 both use skin3.
            skins[i] = Fighter(i, isPlayer);
        }
        return skins;
    }

    // Pieces that fight scenes share.

    static GameObject MainCamera()
    {
        GameObject cam = Obj("Main Camera");
        cam.tag = "MainCamera";
        // The camera sits at z -10, in front of the scene, which lies at z 0.
        cam.transform.position = new Vector3(0, 0, -10);
        Add<Camera>(cam);
        // Each fight scene's camera carries a fresh blood prefab and the WinLose script.
        Add<SmoothCamera>(cam).blood = Blood();
        Add<WinLose>(cam);
        return cam;
    }

    // The two sticks; SetJoy shows one, the countdown hides and shows all four images.
    static GameObject[] Sticks(bool oneShown = true)
    {
        GameObject[] joy = new GameObject[4];
        string[] names = { "LeftStick", "LeftKnob", "RightStick", "RightKnob" };
        for (int i = 0; i < 4; i++)
        {
            // Odd indexes are knobs, each parented to the stick before it, so LeftKnob hangs under
            // LeftStick.
            joy[i] = Obj(names[i], i % 2 == 1 ? joy[i - 1] : null);
            Add<Image>(joy[i]);
        }
        // Without SetJoy, nothing picks one stick, and both stay as built.
        if (!oneShown)
        {
            return joy;
        }
        SetJoy setJoy = Add<SetJoy>(Obj("SetJoy"));
        setJoy.LJ = joy[0];
        setJoy.RJ = joy[2];
        return joy;
    }

    static void Sounds()
    {
        GameObject hits = Obj("KickSound");
        Add<AudioSource>(hits);
        // The kick sound gets two clips.
        Add<kick>(hits).audClips = new AudioClip[] { new AudioClip(), new AudioClip() };
        GameObject shots = Obj("GunSound");
        Add<AudioSource>(shots);
        Add<GunSound>(shots);
        GameObject count = Obj("Sound321");
        Add<AudioSource>(count);
        Add<SOUND321>(count);
    }

    // A booster slot's button calls the menu's BoosterN and the matching BoostersLVL call.
    static GameObject[] BoosterSlots(GameObject parent, MonoBehaviour menu, BoostersLVL boosters)
    {
        GameObject[] slots = new GameObject[6];
        for (int i = 0; i < 6; i++)
        {
            slots[i] = Obj("BoosterSlot_" + BoosterKeys[i], parent);
            // Each slot's button is named Booster1 to Booster6 and runs two listeners in this
            // order.
            Button(slots[i], "Booster" + (i + 1), Call(menu, "Booster" + (i + 1)), Call(boosters, BoosterSets[i]));
        }
        return slots;
    }

    static GameObject[] WeaponSlots(GameObject parent, MonoBehaviour menu)
    {
        GameObject[] slots = new GameObject[6];
        for (int i = 0; i < 6; i++)
        {
            slots[i] = Obj("WeaponSlot_" + WeaponKeys[i], parent);
            // The buttons are named Weapon1 to Weapon6 and call the menu's handler of the same
            // name.
            Button(slots[i], "Weapon" + (i + 1), Call(menu, "Weapon" + (i + 1)));
        }
        return slots;
    }

    static void SplashScreen(Color fade)
    {
        SplashStartSceneScreen splash = Add<SplashStartSceneScreen>(Obj("SplashScreen"));
        splash.img = Obj("img", splash.gameObject);
        // The fade image takes the given colour, and the splash time is half a second.
        Add<Image>(splash.img).color = fade;
        splash.timeToSplash = 0.5f;
    }

    static void SetSkin(float x)
    {
        // Sixteen player fighters are built as prefabs on every call, one for each shop skin.
        Add<SetSkin>(Obj("SetSkin", null, x, 0)).Skins = Fighters(16, true);
    }

    static Spawner Spawner()
    {
        Spawner spawner = Add<Spawner>(Obj("Spawner"));
        spawner.Skins = Fighters(16, true);
        // The two spawn points stand 4 units to either side of the centre.
        spawner.P1S = Obj("P1S", null, -4, 0).transform;
        spawner.P2S = Obj("P2S", null, 4, 0).transform;
        return spawner;
    }

    /// <summary>
    /// Kinematic bodies are placed or moved by script, while the others are pushed by collisions.
    /// All of them get a drag of 2.
    /// </summary>
    static GameObject Body(string name, float x, float y, float radius, bool kinematic)
    {
        GameObject o = Obj(name, null, x, y);
        Add<SpriteRenderer>(o).sprite = Art(name);
        Rigidbody2D body = Add<Rigidbody2D>(o);
        body.isKinematic = kinematic;
        body.drag = 2;
        Add<CircleCollider2D>(o).radius = radius;
        return o;
    }

    // Scenes.

    static void Splash()
    {
        SplashToNextLVL splash = Add<SplashToNextLVL>(Obj("Splash"));
        splash.img = Obj("img", splash.gameObject);
        // The fade image starts transparent white and inactive.
        Add<Image>(splash.img).color = new Color(1, 1, 1, 0);
        splash.img.SetActive(false);
        splash.timeToSplash = 1;
        GameObject sounds = Obj("Sounds");
        Add<AudioSource>(sounds);
        Add<BGM>(sounds);
        // The sound object becomes a prefab and is handed to DontDestroy rather than left in the
        // scene.
        Engine.MakePrefab(sounds);
        Add<DontDestroy>(Obj("DontDestroy")).Sounds = sounds;
    }

    static void MainMenuScene()
    {
        GameObject ads = Obj("Ads");
        Add<GoogleAnalyticsV3>(ads);
        Add<Ads>(ads);
        // Fill creates every panel and text as a direct child, and the Move calls below regroup
        // them.
        MainMenu menu = Fill(Add<MainMenu>(Obj("MainMenu")));
        Move(menu.myName, menu.PanelName);
        foreach (GameObject shop in new GameObject[] { menu.ShopSkin, menu.ShopWeapon, menu.ShopBoosters })
        {
            Move(shop, menu.ShopsPanel);
        }
        foreach (GameObject toggle in new GameObject[] { menu.JoyTextLeft, menu.JoyTextRight, menu.BGMOnBTN, menu.BGMOffBTN, menu.SoundFXOnBTN, menu.SoundFXOffBTN, menu.ParticleOnBTN, menu.ParticleOffBTN })
        {
            Move(toggle, menu.SettingsPanel);
        }
        // Both name labels are named Name, one in the main panel and one in the online panel.
        menu.myNameText = new Text[] { Label(menu.ButtonMainMenuPanel, "Name"), Label(menu.PanelOnlineBTN, "Name") };
        Add<Money>(Label(menu.gameObject, "Money").gameObject);
        Add<RGBGradient>(Obj("RGBGradient"));
        Buttons(menu.ButtonMainMenuPanel, menu, "OpenShops OpenSettings P1 P2 MP QuitGame OpenNameChange MoreGame ADSBTN SetMoneyBTN");
        Buttons(menu.ShowAds, menu, "showRewardedVideo");
        Buttons(menu.ShopsPanel, menu, "OpenShopSkin OpenShopWeapon OpenShopBoosters ResetShop BackMenu");
        Buttons(menu.SettingsPanel, menu, "SetJoyLeft SetLanguageRus PlayerPrefsSet BackMenu");
        // Each toggle button calls the opposite handler: the On button's button turns it off, and
        // the Off button's turns it on.
        Buttons(menu.BGMOnBTN, menu, "BGMOff");
        Buttons(menu.BGMOffBTN, menu, "BGMOn");
        Buttons(menu.SoundFXOnBTN, menu, "SoundFXOff");
        Buttons(menu.SoundFXOffBTN, menu, "SoundFXOn");
        Buttons(menu.ParticleOnBTN, menu, "ParticleOff");
        Buttons(menu.ParticleOffBTN, menu, "ParticleOn");
        foreach (GameObject side in new GameObject[] { menu.JoyTextLeft, menu.JoyTextRight })
        {
            Add<Text>(side);
            TextLanguage language = Add<TextLanguage>(side);
            language.RusText = side == menu.JoyTextLeft ? "Слева" : "Справа";
            language.EngText = side == menu.JoyTextLeft ? "Left" : "Right";
        }
        // MPMain sits on the menu's object and shares its connecting and offline panels.
        MPMain search = Add<MPMain>(menu.gameObject);
        search.PanelConnecting = menu.PanelConnecting;
        search.PanelNoEnternet = menu.PanelNoEnternet;
        Buttons(menu.PanelOnlineBTN, search, "SearchPlayer");
        // The online panel gets two buttons: SearchPlayer from MPMain and BackMenu from the menu.
        Buttons(menu.PanelOnlineBTN, menu, "BackMenu");
        Add<Connecting>(menu.PanelConnecting).text = Label(menu.PanelConnecting, "Dots");
        Buttons(menu.PanelConnecting, menu, "Dissconect");
        Buttons(menu.PanelNoEnternet, menu, "CloseNoEnternet");
        Buttons(menu.PanelExit, menu, "QuitYes QuitNo");
        Buttons(menu.PanelName, menu, "SaveMyName");
        PlayerSkins skins = Add<PlayerSkins>(menu.ShopSkin);
        for (int i = 0; i < 16; i++)
        {
            SkinButton item = Fill(Add<SkinButton>(Obj("Skin" + i, menu.ShopSkin)));
            item.mySkinNumber = i;
            // Skin 0 is free, and each skin after it costs 300 more, up to 4500 for skin 15.
            item.myCost = 300 * i;
            item.LuckSkin.SetActive(false);
            Button(item.gameObject, "BuySkin" + i, item.BuySkin);
            // The buy button sits on the item, and the button that wears the skin sits under its
            // Ok child.
            Button(item.Ok, "SetSkin" + i, Call(skins, "SetSkin" + i));
        }
        for (int i = 0; i < 6; i++)
        {
            WeaponBTN weapon = Fill(Add<WeaponBTN>(Obj("Weapon_" + WeaponKeys[i], menu.ShopWeapon)));
            weapon.myName = WeaponKeys[i];
            // Weapons cost 100 to 600 and boosters 150 to 900, rising with the slot.
            weapon.myCost = 100 * (i + 1);
            Button(weapon.gameObject, "BuyWeapon_" + WeaponKeys[i], weapon.BuyWeapon);
            MainMenuBoosterBTN booster = Fill(Add<MainMenuBoosterBTN>(Obj("Booster_" + BoosterKeys[i], menu.ShopBoosters)));
            booster.myName = BoosterKeys[i];
            booster.myCost = 150 * (i + 1);
            Button(booster.gameObject, "BuyBooster_" + BoosterKeys[i], booster.BuyBooster);
        }
        ADSManager house = Add<ADSManager>(Obj("ADSManager"));
        house.Baner = new GameObject[3];
        for (int i = 0; i < 3; i++)
        {
            house.Baner[i] = Obj("Baner" + (i + 1), house.gameObject);
            Button(house.Baner[i], "BanerSOpen" + (i + 1), house.BanerSOpen);
        }
        // ShowIn is static and is bound without an instance.
        Button(menu.ButtonMainMenuPanel, "ShowIn", ADSManager.ShowIn);
        Buttons(house.gameObject, house, "Reset");
    }

    static void P1MenuScene()
    {
        P1Menu menu = Fill(Add<P1Menu>(Obj("P1Menu")));
        Buttons(menu.gameObject, menu, "BackMenu LoaderScene TheInfiniteMode");
        SplashScreen(new Color(0, 0, 0, 0));
    }

    static void P2MenuScene()
    {
        P2Menu menu = Fill(Add<P2Menu>(Obj("P2Menu")));
        // The sprites follow the fighters' art names, skin0 to skin15.
        menu._Player1Skins = new Sprite[16];
        for (int i = 0; i < 16; i++)
        {
            menu._Player1Skins[i] = Art("skin" + i);
        }
        menu.LoadNext = "2PMode";
        Buttons(menu.gameObject, menu, "BackMenu P1UP P1DOWN P2UP P2DOWN RefSkinP1 RefSkinP2 StartGame");
    }

    static void LevelSelectScene()
    {
        LevelSelect select = Fill(Add<LevelSelect>(Obj("LevelSelect")));
        select.Set = new GameObject[5];
        Buttons(select.MainBTN, select, "BackToP1");
        for (int s = 1; s <= 5; s++)
        {
            ButtonLevelSet setButton = Fill(Add<ButtonLevelSet>(Obj("Set" + s, select.MainBTN)));
            setButton.Myset = s;
            // Every set button gets ten as its LavelToOpenNext value.
            setButton.LavelToOpenNext = 10;
            Buttons(setButton.gameObject, select, "OpenSet" + s);
            select.Set[s - 1] = Obj("Levels" + s, select.gameObject);
            Buttons(select.Set[s - 1], select, "RefSet");
            for (int l = 1; l <= 10; l++)
            {
                ButtonLavelSel level = Fill(Add<ButtonLavelSel>(Obj("Level" + l, select.Set[s - 1])));
                level.mySet = s;
                level.myLevel = l;
                // Each level button knows the scene name that Register gave that level.
                level.Loadlevel = LevelName(s, l);
                Button(level.gameObject, "LoadMyLevel" + l, level.LoadMyLevel);
                Button(level.gameObject, "RefBTN" + l, level.RefBTN);
            }
        }
        SplashScreen(new Color(0, 0, 0, 0));
    }

    static void InvModeScene()
    {
        GameObject cam = MainCamera();
        GameObject[] joy = Sticks();
        Sounds();
        BoostersLVL boosters = Add<BoostersLVL>(Obj("BoostersLVL"));
        SetSkin(-4);
        // Invasion mode uses 14 enemy skins, with the default health.
        Add<SpawnerAIInvMode>(Obj("SpawnerAIInvMode", null, 4, 0)).Skins = Fighters(14, false);
        InvModeUIMenu menu = Fill(Add<InvModeUIMenu>(Obj("InvModeUIMenu")));
        Move(menu.CountAIText22, menu.PanelLose);
        Add<CountDownInvMode>(menu.ImgTimer).Joy = joy;
        menu.Boosters = BoosterSlots(menu.gameObject, menu, boosters);
        menu.Weapons = WeaponSlots(menu.gameObject, menu);
        // The enemies are collected as the fight starts, for the dead booster.
        Button(menu.StartPanel, "CloseToStart1", menu.CloseToStart1, cam.GetComponent<WinLose>().GetEnemy);
        Buttons(menu.gameObject, menu, "Pause");
        Buttons(menu.PausePanel, menu, "Continue Restart BackToMenu");
        Buttons(menu.PanelLose, menu, "Restart BackToMenu");
    }

    static void TwoPlayerScene()
    {
        GameObject cam = MainCamera();
        // Both players' sticks are shown.
        GameObject[] joy = Sticks(false);
        Sounds();
        Spawner spawner = Spawner();
        CameraPos follow = Add<CameraPos>(cam);
        // CameraPos is given both spawn points and the camera itself.
        follow.t1 = spawner.P1S;
        follow.t2 = spawner.P2S;
        follow.cam = cam;
        Add<P1Health>(Add<Image>(Obj("P1Health")).gameObject);
        Add<P2Health>(Add<Image>(Obj("P2Health")).gameObject);
        InvUIMenu menu = Fill(Add<InvUIMenu>(Obj("InvUIMenu")));
        // Six is the build index of 2PMode in Register's order.
        menu.myLvl = 6;
        menu.PanelWin.SetActive(false);
        menu.PausePanel.SetActive(false);
        Move(menu.P1P2, menu.PanelWin);
        // The countdown receives all four stick images, both shown.
        Add<CountDownInv>(menu.ImgTimer).Joy = joy;
        Buttons(menu.PanelToStart, menu, "CloseToStart");
        Buttons(menu.gameObject, menu, "Pause");
        Buttons(menu.PausePanel, menu, "Continue Restart BackToMenu");
        Buttons(menu.PanelWin, menu, "Restart BackToMenu");
    }

    static void MultiplayerScene()
    {
        MPModeUI menu = Fill(Add<MPModeUI>(Obj("MPModeUI")));
        MainCamera();
        GameObject[] joy = Sticks();
        Sounds();
        Spawner();
        // Spikes above both sides, between the spawn points: the opponent's Linecast looks for an
        // object named Ships.
        Add<CircleCollider2D>(Obj("Ships", null, -2, 6)).radius = 1;
        Add<CircleCollider2D>(Obj("Ships", null, 2, 6)).radius = 1;
        // There are 120 names, Guest1 to Guest120.
        menu.Names = new string[120];
        for (int i = 0; i < 120; i++)
        {
            menu.Names[i] = "Guest" + (i + 1);
        }
        Move(menu.Winer, menu.PanelWin);
        Move(menu.WinM, menu.PanelWin);
        // The win panel's money text is fixed at +500.
        menu.WinM.text = "+500";
        Add<MPCountDown>(menu.ImgTimer).Joy = joy;
        Buttons(menu.PanelReady, menu, "PanelReadyF");
        Buttons(menu.gameObject, menu, "PauseBTN");
        Buttons(menu.PanelPause, menu, "Continue Disconnect");
        Buttons(menu.PanelWin, menu, "Disconnect");
    }

    static void LevelScene(int set, int level)
    {
        MainCamera();
        GameObject[] joy = Sticks();
        Sounds();
        BoostersLVL boosters = Add<BoostersLVL>(Obj("BoostersLVL"));
        SetSkin(-4);
        Transform[] enemies = Fighters(14, false);
        // The enemy grows with the level: 30 at level 1, and by level 9 it outlasts a player who
        // stands still.
        foreach (Transform enemy in enemies)
        {
            // Level 5 gives 90 and level 9 gives 150.
            enemy.GetComponent<EnemyHealth>().Health = 15 + 15 * level;
        }
        Add<SpawnAI>(Obj("SpawnAI", null, 4, 0)).Skins = enemies;
        UIPlayMode menu = Fill(Add<UIPlayMode>(Obj("UIPlayMode")));
        // This is the scene's build index; for example, set 2 level 3 gives 8 + 10 + 2 = 20.
        menu.myLvl = FirstLevel + (set - 1) * 10 + level - 1;
        menu.mySet = set;
        menu.myLevel = level;
        // The win money rises 50 a set and 10 a level: set 2 level 3 pays 130.
        menu.SetMoneyWin = 50 * set + 10 * level;
        menu.nextLVL = NextLevel(set, level);
        // The start panel begins hidden.
        menu.StartPanel.SetActive(false);
        Move(menu.X2BTN, menu.PanelMoney);
        Move(menu.TextMoneyWin, menu.PanelMoney);
        Move(menu.ok1, menu.PanelWin);
        Move(menu.ok2, menu.PanelWin);
        Move(menu.ok3, menu.PanelWin);
        Add<CountDown>(menu.ImgTimer).Joy = joy;
        menu.Boosters = BoosterSlots(menu.gameObject, menu, boosters);
        menu.Weapons = WeaponSlots(menu.gameObject, menu);
        Buttons(menu.StartPanel, menu, "CloseToStart1 DontShow CloseToLVL");
        Buttons(menu.PanelInfo, menu, "CloseToStart2");
        Buttons(menu.gameObject, menu, "Pause");
        Buttons(menu.PausePanel, menu, "Continue Restart BackToMenu");
        Buttons(menu.PanelMoney, menu, "CloseMoney");
        Buttons(menu.X2BTN, menu, "X2MoneyWin");
        Buttons(menu.PanelWin, menu, "NextWin BackToMenuWin OpenMoneyWin Next");
        Buttons(menu.PanelLose, menu, "RestartLose BackToMenuLose");
        // The arena.
        Borders borders = Add<Borders>(Obj("Borders"));
        // The three borders are empty children of the Borders object.
        borders.b = new GameObject[] { Obj("Border1", borders.gameObject), Obj("Border2", borders.gameObject), Obj("Border3", borders.gameObject) };
        // The circle is a dynamic body with a hinge, unlike the kinematic obstacles below.
        GameObject circle = Body("CircleBorder", 0, -6, 1, false);
        Add<HingeJoint2D>(circle);
        Add<CircleBorder>(circle);
        OBJTransform mover = Add<OBJTransform>(Body("Obstacle", -6, 6, 0.5f, true));
        // The obstacle shuttles between (-6, 6) and (6, 6) at speed 2, starting at the first
        // point.
        mover.dot = new Vector3[] { new Vector3(-6, 6, 0), new Vector3(6, 6, 0) };
        mover.speed = 2;
        // The bounce pad is on the left and the kick-back pad on the right. Each is kinematic with
        // its own force.
        Add<Bounce>(Body("Bounce", -10, 0, 1, true)).force = 300;
        Add<AddForceToKick>(Body("KickBack", 10, 0, 1, true)).force = 400;
        GameObject fight = Obj("FightText", null, 0, 3);
        Add<SpriteRenderer>(fight).sprite = Art("fight");
        Add<KickTextDes>(fight);
    }

    static void BonusScene(int set)
    {
        MainCamera();
        GameObject[] joy = Sticks();
        Sounds();
        SetSkin(0);
        BonusMenu menu = Fill(Add<BonusMenu>(Obj("BonusMenu")));
        // The bonus level is the tenth of its set, so set 1 gives 8 + 9 = 17, the build index of
        // Level1_10.
        menu.myLvl = FirstLevel + (set - 1) * 10 + 9;
        menu.mySet = set;
        menu.myLevel = 10;
        menu.nextLVL = NextLevel(set, 10);
        menu.StartPanel.SetActive(false);
        // The bonus round starts its timer at 30, with MaxTime at 0.
        menu.timer = 30;
        menu.MaxTime = 0;
        Move(menu.X2BTN, menu.PanelMoney);
        Move(menu.TextMoneyWin, menu.PanelMoney);
        Add<CountDounBonus>(menu.ImgTimer).Joy = joy;
        Buttons(menu.StartPanel, menu, "CloseToStart1 DontShow BackToMenu");
        Buttons(menu.PanelInfo, menu, "CloseToStart2");
        Buttons(menu.gameObject, menu, "Pause");
        Buttons(menu.PausePanel, menu, "Continue BackToMenu");
        Buttons(menu.PanelMoney, menu, "NextWin OpenMoneyWin");
        // After the video the money panel opens again, with its next button.
        Button(menu.X2BTN, "X2MoneyWin", menu.X2MoneyWin, menu.OpenMoneyWin);
        for (int i = 0; i < 3; i++)
        {
            // The three targets stand at x -3, 0 and 3, at height 3.5, each with force 100.
            Add<DamagedBonus>(Body("Target" + (i + 1), 3 * i - 3, 3.5f, 0.6f, false)).force = 100;
        }
    }
}
