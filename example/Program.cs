// The start: does the host's part for the game's scripts on the engine stand-in. It builds in code the
// objects of each build scene that the jobs need, reads the player's commands from standard input,
// runs frames and prints what the screen would show.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public static class Program
{
    /// <summary>
    /// Each entry's position is its build index. Boot builds index 0, "game", first.
    /// SceneManager.LoadScene(string) looks names up here. Level N sits at index N + 1, so level1
    /// is scene 2 and level4 is scene 5.
    /// </summary>
    static readonly (string, Action)[] scenes =
    {
        ("game", MainMenu), ("levelSelect", LevelSelect),
        ("level1", () => Level(1)), ("level2", () => Level(2)), ("level3", () => Level(3)), ("level4", () => Level(4)),
    };

    public static void Main() { Run(Console.In, "PlayerPrefs.txt"); }

    /// <summary>Starts at scene 0, then per command line: click NAME, tap, hold SECONDS, wait SECONDS.</summary>
    public static void Run(TextReader input, string prefsFile)
    {
        Engine.Boot(scenes, prefsFile);
        // Boot has only built scene 0. This frame runs each script's Start and first Update, so
        // the first screen shows their effects.
        Engine.Frame();
        Show();
        for (string line; (line = input.ReadLine()) != null;)
        {
            // Splitting into at most two words keeps the rest of the line whole, so "click NAME"
            // takes the full name. An empty line gives [""] and falls to the last branch.
            var words = line.Trim().Split(' ', 2);
            if (words[0] == "click")
            {
                var button = GameObject.Find(words.Last())?.GetComponent<Button>();
                // Input reports no mouse, so the click calls the listeners directly. A missing
                // object, an object with no Button, or a disabled or non-interactable button only
                // prints a message.
                if (button != null && button.enabled && button.interactable) button.onClick.Invoke();
                else Console.WriteLine(words.Last() + " does not answer");
                // Engine carries out a requested load only at the end of a frame. This frame lets
                // a load asked for by the click happen before the screen is shown.
                Frames(1);
            }
            else if (words[0] == "tap" || words[0] == "hold")
            {
                // Pressing adds Space to both held and down. Down is cleared at the end of the
                // next frame, so GetKeyDown is true for exactly one frame; the release frame below
                // does the same for GetKeyUp.
                Engine.SetKey(KeyCode.Space, true);
                Frames(words[0] == "tap" ? 1 : FramesIn(words[1]));
                Engine.SetKey(KeyCode.Space, false);
                Frames(1);
            }
            else if (words[0] == "wait") Frames(FramesIn(words[1]));
            else
            {
                // An unknown word prints the help, and an empty line prints nothing. Either way
                // continue skips Show, so no frame runs.
                if (words[0] != "") Console.WriteLine("commands: click NAME, tap, hold SECONDS, wait SECONDS");
                continue;
            }
            Show();
        }
        PlayerPrefs.Save();
    }

    /// <summary>
    /// Seconds become whole frames at 60 a second: "0.25" gives 15, and "0.51" gives 30.6, rounded
    /// to 31. The invariant culture makes the dot the decimal mark in any locale.
    /// </summary>
    static int FramesIn(string seconds) { return (int)Math.Round(float.Parse(seconds, CultureInfo.InvariantCulture) / Engine.FrameTime); }

    /// <summary>Runs frames; a scene loaded by the last one gets its first frame too, before it is shown.</summary>
    static void Frames(int count)
    {
        for (int i = 0; i < count; i++) Engine.Frame();
        // Engine.Load sets justLoaded at the end of the frame that loaded, and the next Frame
        // clears it. This one extra frame gives the new scene's scripts their Start and first
        // Update, even if that frame loads again.
        if (Engine.justLoaded) Engine.Frame();
    }

    static void Show()
    {
        var scene = SceneManager.GetActiveScene();
        Console.WriteLine("== scene " + scene.buildIndex + " " + scene.name);
        // Objects come in the order Engine created them, skipping destroyed ones, and each prints
        // at most one line.
        foreach (var obj in UnityEngine.Object.FindObjectsOfType<GameObject>())
        {
            var parts = new List<string>();
            foreach (var c in obj.GetComponents<Component>())
            {
                if (c is Text text) parts.Add(text.enabled ? "\"" + text.text + "\"" : "text hidden");
                if (c is Image image) parts.Add("image " + (image.enabled ? "shown " : "hidden ") + image.sprite);
                if (c is SpriteRenderer renderer && renderer.sprite != null) parts.Add("sprite " + renderer.sprite);
                if (c is Button b) parts.Add("button " + (!b.enabled ? "disabled" : b.interactable ? "interactable" : "not interactable"));
                // An animator shows only its latest trigger, then every bool as its name and
                // value.
                if (c is Animator a) parts.AddRange(a.triggers.TakeLast(1).Select(t => "trigger " + t).Concat(a.bools.Select(p => p.Key + " " + p.Value)));
            }
            if (obj.GetComponent<playerMovement>() is playerMovement runner)
                parts.Add(runner.crashed ? "dead" : runner.isGrounded ? "grounded" : "in the air");
            // Only physics bodies and the camera print a position, with two decimals and a dot in
            // any locale.
            if (obj.GetComponent<Rigidbody2D>() || obj.GetComponent<cameraTracksPlayer>())
                parts.Add(string.Format(CultureInfo.InvariantCulture, "at ({0:0.00}, {1:0.00})", obj.transform.position.x, obj.transform.position.y));
            var sounds = obj.GetComponents<AudioSource>().Select(s => s.played).ToArray();
            // Counts follow the order the AudioSources were added, e.g. "sounds played 1/0" for
            // the player's two sources. The part appears only once any of them has played.
            if (sounds.Sum() > 0) parts.Add("sounds played " + string.Join("/", sounds));
            if (parts.Count > 0) Console.WriteLine(obj.name + ": " + string.Join(", ", parts));
        }
    }

    static Sprite Art(string name) { return new Sprite { name = name }; }

    /// <summary>
    /// The types in first are added before T, so they already exist when AddComponent sends T its
    /// Awake and OnEnable. Fields set after Add are in place by Start, which waits for the first
    /// frame.
    /// </summary>
    static T Add<T>(string name, params Type[] first) where T : Component { return new GameObject(name, first).AddComponent<T>(); }

    static Button Click(GameObject obj, UnityAction action)
    {
        var button = obj.AddComponent<Button>();
        button.onClick.AddListener(action);
        return button;
    }

    static Button Click(string name, UnityAction action) { return Click(new GameObject(name), action); }

    static Image Shows(Component owner, string sprite)
    {
        // An Image already on the object is reused, so calling Shows again only swaps the sprite.
        var image = owner.GetComponent<Image>() ?? owner.gameObject.AddComponent<Image>();
        image.sprite = Art(sprite);
        return image;
    }

    static Text Says(Component owner, string words)
    {
        var text = owner.GetComponent<Text>() ?? owner.gameObject.AddComponent<Text>();
        text.text = words;
        return text;
    }

    /// <summary>Scene 0 "game": the main menu, its settings, the shop and the character slider.</summary>
    static void MainMenu()
    {
        var menu = Add<mainMenu>("menu", typeof(startScript));
        Click("play", menu.RestartThis);
        var sound = Add<soundControl>("sound");
        (sound.SoundButton, sound.On, sound.Off) = (Shows(sound, "soundOn"), Art("soundOn"), Art("soundOff"));
        Click(sound.gameObject, sound.ChangeSound);
        var ads = Add<AdsButton>("ads");
        (ads.adImage, ads.On, ads.Off) = (Shows(ads, "adsOn"), Art("adsOn"), Art("adsOff"));
        Click(ads.gameObject, ads.ChangeAds);
        var unlockAll = Add<UnlockAll>("unlockAll");
        Click(unlockAll.gameObject, unlockAll.Unlock);
        var ui = Add<UI>("ui");
        Click("rate", ui.rate);
        Click("restart", ui.restartGame);
        Add<coinTotal>("coins", typeof(Text));
        var select = Add<characterSelect>("characterSelect");
        Click(select.gameObject, select.openSelectionSlider);
        Add<characterSlider>("slider", typeof(Animator));
        var shop = Add<characterMenu>("shop");
        Click("character1", shop.character1Selected);
        Click("character2", shop.character2Selected);
        Click("character3", shop.character3Selected);
        Click("character4", shop.character4Selected);
        var price2 = Add<characterPurchased>("character2Price");
        price2.coin = Shows(price2, "coin");
        var price2Text = Add<characterPurchased2Text>("character2PriceText");
        price2Text.text = Says(price2Text, "500");
        var price3 = Add<character3purchased>("character3Price");
        price3.coin = Shows(price3, "coin");
        var price3Text = Add<character3purchasedText>("character3PriceText");
        price3Text.text = Says(price3Text, "1500");
        var price4 = Add<character4purchased>("character4Price");
        price4.coin = Shows(price4, "coin");
        var price4Text = Add<character4PurchasedText>("character4PriceText");
        price4Text.text = Says(price4Text, "4000");
        var box1 = Add<player1SelectionBox>("character1Box");
        box1.SelectBox = Shows(box1, "selectBox");
        var box2 = Add<player2selected>("character2Box");
        box2.SelectBox = Shows(box2, "selectBox");
        var box3 = Add<player3selected>("character3Box");
        box3.SelectBox = Shows(box3, "selectBox");
        var box4 = Add<player4selected>("character4Box");
        box4.SelectBox = Shows(box4, "selectBox");
    }

    /// <summary>Scene 1 "levelSelect": play buttons, locks, coin unlocks, best scores and the coin total.</summary>
    static void LevelSelect()
    {
        var loader = Add<loadScene1>("loader");
        Click("level1", loader.RestartThis);
        var level2 = Click("level2", loader.RestartLevel);
        var level3 = Click("level3", loader.startLevel3);
        var level4 = Click("level4", loader.startLevel4);
        // Levels 2 to 4 start not interactable, so "click" reports they do not answer until a
        // script sets interactable.
        level2.interactable = level3.interactable = level4.interactable = false;
        level2.gameObject.AddComponent<LevelUnlock>().level2 = level2;
        var active2 = level2.gameObject.AddComponent<scene2Active>();
        (active2.button2, active2.Scene2Button) = (level2, level2.gameObject);
        level3.gameObject.AddComponent<Level3Unlock>().level3 = level3;
        level4.gameObject.AddComponent<Level4Unlock>().level4 = level4;
        var lock2 = Add<Level2UnlockGraphic>("level2Lock");
        lock2.unlockImage = Shows(lock2, "lock");
        var lock3 = Add<level3UnlockGraphic>("level3Lock");
        lock3.unlockImage = Shows(lock3, "lock");
        var buy2 = Add<level2CoinUnlock>("buyLevel2");
        (buy2.level2Button, buy2.unlock2Image, buy2.unlock2Text) = (Click(buy2.gameObject, buy2.unlockLevel2Coins), Shows(buy2, "chest"), Says(buy2, "1500"));
        var buy3 = Add<Level3CoinUnlock>("buyLevel3");
        (buy3.level3Button, buy3.unlock3Image) = (Click(buy3.gameObject, buy3.unlockLevel3Coins), Shows(buy3, "chest"));
        var buy4 = Add<level4CoinUnlock>("buyLevel4");
        (buy4.level4Button, buy4.unlock4Image, buy4.unlock4Text) = (Click(buy4.gameObject, buy4.unlockLevel4Coins), Shows(buy4, "chest"), Says(buy4, "9000"));
        Add<Level1MenuScore>("level1Score", typeof(Text));
        Add<level2MenuScore>("level2Score", typeof(Text));
        Add<level3MenuScore>("level3Score", typeof(Text));
        Add<Level4MenuScore>("level4Score", typeof(Text));
        Add<coinTotal>("coins", typeof(Text));
        Click("back", loader.mainMenu);
    }

    /// <summary>
    /// Ground goes on layer 8, and the player's ground_layers is 1 &lt;&lt; 8 = 256. OverlapCircle
    /// skips any collider whose layer bit is not in the mask, so only the ground can count.
    /// </summary>
    const int GroundLayer = 8;

    /// <summary>An object centred at (x, y) with a box collider of that size, solid or a trigger.</summary>
    static T Place<T>(string name, float x, float y, float width, float height, bool trigger, params Type[] first) where T : Component
    {
        var body = Add<T>(name, first);
        body.transform.position = new Vector3(x, y, 0);
        // The collider is added after T, so T's Awake cannot find it. The box is recomputed from
        // the transform on every query, so it follows the object.
        var box = body.gameObject.AddComponent<BoxCollider2D>();
        (box.size, box.isTrigger) = (new Vector2(width, height), trigger);
        return body;
    }

    /// <summary>Scenes 2 to 5: a run of 40 units on flat ground, with coins, one obstacle and the finish zone.</summary>
    static void Level(int level)
    {
        // A 1 by 1 box centred at y 0.5 puts the player's bottom at 0, exactly on the ground's
        // top. The two AudioSources print in this order.
        var player = Place<playerMovement>("player", 0, 0.5f, 1, 1, false, typeof(Animator), typeof(SpriteRenderer), typeof(AudioSource), typeof(AudioSource), typeof(Rigidbody2D));
        player.tag = "Player";
        // A gravity scale of 3 gives a fall of 3 × 9.81 = 29.43 units per second squared.
        player.GetComponent<Rigidbody2D>().gravityScale = 3;
        var feet = new GameObject("groundCheck").transform;
        // The check point is made at the world origin, and setting parent keeps that world
        // position. It therefore stays 0.5 below the player's centre, at its feet, as the player
        // moves.
        feet.parent = player.transform;
        (player.forwardSpeed, player.jumpSpeed, player.jumpSpeed2) = (5, 10, 20);
        (player.GroundCheck1, player.ground_layers, player.Dab) = (feet, 1 << GroundLayer, Art("dab"));
        Add<cameraTracksPlayer>("camera").transform.position = new Vector3(3, 1, -10);
        // Centred at x 20, 80 wide and 2 high, the ground spans x -20 to 60 with its top at y 0.
        Place<ground>("ground", 20, -1, 80, 2, false).gameObject.layer = GroundLayer;
        foreach (var x in new[] { 4, 8, 12, 26, 32 })
        {
            // Each coin is a 0.5 square trigger covering y 0.25 to 0.75, which the grounded
            // player's box (y 0 to 1) passes through. The coins are named coin4 to coin32.
            var coin = Place<destroy>("coin" + x, x, 0.5f, 0.5f, 0.5f, true, typeof(SpriteRenderer), typeof(Animator), typeof(AudioSource));
            (coin.tag, coin.GetComponent<SpriteRenderer>().sprite) = ("Coin", Art("coin"));
        }
        // The obstacle is a trigger spanning y 0 to 0.5, so it never stops the player; it only
        // sends OnTriggerEnter2D.
        var obstacle = Place<deathTrigger>("obstacle", 20, 0.25f, 1, 0.5f, true, typeof(SpriteRenderer));
        (obstacle.tag, obstacle.GetComponent<SpriteRenderer>().sprite) = ("Obstacle", Art("spikes"));
        var (start, end) = (new GameObject("start").transform, new GameObject("end").transform);
        end.position = new Vector3(40, 0, 0);
        // The finish spans x 40.4 to 42.4. Overlap is tested strictly, so the player's right edge
        // at x + 0.5 reaches it once x passes 39.9.
        Place<LevelLoader>("finish", 41.4f, 1, 2, 4, true);
        var score = Add<scoreManager>("score", typeof(Text));
        (score.player, score.StartPoint, score.EndPoint) = (player.transform, start, end);
        Add<coinManager>("coins", typeof(Text));
        Add<endMenu>("endMenu", typeof(Animator), typeof(AudioSource));
        var loader = Add<loadScene1>("loader", typeof(loadScene2));
        UnityAction[] retry = { loader.RestartThis, loader.GetComponent<loadScene2>().RestartThis, loader.startLevel3, loader.startLevel4 };
        // level - 1 picks the handler: level 1 uses loadScene1.RestartThis, level 2 uses
        // loadScene2.RestartThis, and levels 3 and 4 use startLevel3 and startLevel4.
        Click("retry", retry[level - 1]);
        Click("menu", loader.mainMenu);
    }
}
