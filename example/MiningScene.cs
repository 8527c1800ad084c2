// Scene 0, "Remake": the mining scene, built from code with the objects and inspector values its scripts read.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class MiningScene
{
    public static void Build()
    {
        GameObject cam = Obj("Main Camera", null);
        cam.tag = "MainCamera";
        cam.AddComponent<Camera>();
        // The canvas is built through Ui, so it has a RectTransform and serves as the parent of
        // the screen objects below.
        Transform canvas = Ui("Canvas", null).transform;

        GameManager gm = Obj("GameManager", null).AddComponent<GameManager>();
        gm.peakLevel = 1.5f;
        gm.GPlus = Ui("GPlus", canvas);
        // Tutorial gets no Text component because its text is null. The other GameManager screens
        // start inactive, each with its message.
        gm.Tutorial = Ui("Tutorial", canvas, null, false);
        gm.WonText = Ui("WonText", canvas, "You won!", false);
        gm.WonButton = Ui("WonButton", canvas, "Play the jump game", false);
        gm.BowTut = Ui("BowTut", canvas, "Long tap to draw the bow, let go to shoot", false);
        gm.SettingsTut = Ui("SettingsTut", canvas, "Shakes too weak? Set the sensitivity in the menu", false);

        // The wheel, in the order a right swipe brings the tools round; GameManager sorts them by x. The tools come
        // before ModifierManager and uneed, whose end-of-turn handlers read the ActiveTool the tools' handlers set.
        Transform wheel = Obj("RotatePoint", null).transform;
        wheel.gameObject.AddComponent<RotatePoint>().RotationSpeed = 180;
        toolr[] tools = { toolr.pickaxe, toolr.axe, toolr.hoe, toolr.flintSteel, toolr.sword, toolr.shovel, toolr.bow, toolr.place };
        // This array runs parallel to tools: blocks[i] is the default block of tools[i]. The sword
        // and bow get 0, the enum's first value, which is the one Art leaves out.
        blockr[] blocks = { blockr.stone_cobblestone, blockr.wood_oak, blockr.hoe_grass, blockr.flintsteel, 0, blockr.grass_dirt, 0, blockr.grass_dirt };
        for (int i = 0; i < tools.Length; i++)
        {
            GameObject t = Obj(tools[i].ToString(), wheel);
            // x runs from 0 for the pickaxe to 7 for place, so sorting by x gives back the order
            // of the array.
            t.transform.position = new Vector3(i, 0, 0);
            _ToolType type = t.AddComponent<_ToolType>();
            type.iTool = tools[i];
            type.DefaultBlock = blocks[i];
            GameObject art = Obj("tool", t.transform);
            art.AddComponent<SpriteRenderer>();
            // The sword, bow, place and flint-and-steel tools get their own scripts. The default
            // case covers the pickaxe, axe, hoe and shovel, which get Dig and Pop.
            switch (tools[i])
            {
                case toolr.sword:
                    type.DefaultHead = headr.zombie;
                    t.AddComponent<Hit>();
                    t.AddComponent<Kill>();
                    break;
                case toolr.bow:
                    type.DefaultHead = headr.creper;
                    bow b = art.AddComponent<bow>();
                    b.ShootSound = Scenes.Clip("bow_shoot");
                    b.Arrow = Obj("Arrow", null);
                    b.Arrow.AddComponent<SpriteRenderer>();
                    // The arrow is built at the root, not under the tool, before it becomes a
                    // prefab.
                    Host.Prefab(b.Arrow);
                    break;
                case toolr.place:
                    t.AddComponent<Place>();
                    break;
                case toolr.flintSteel:
                    flintSteel f = t.AddComponent<flintSteel>();
                    f.FireSoundsContainer = Obj("FireSounds", t.transform).transform;
                    f.FireSprites = Enumerable.Range(0, 4).Select(n => new Sprite { name = "fire_" + n }).ToArray();
                    // ToArray runs the queries at once, creating Fire0 to Fire3 under the tool
                    // now. fireSR[n] pairs with the sprite "fire_n".
                    f.fireSR = Enumerable.Range(0, 4).Select(n => Obj("Fire" + n, t.transform).AddComponent<SpriteRenderer>()).ToArray();
                    break;
                default:
                    t.AddComponent<Dig>();
                    t.AddComponent<Pop>();
                    break;
            }
        }
        // The pickaxe was created first, so it is child 0 and the only tool that gets a tag.
        wheel.GetChild(0).gameObject.tag = "pickaxe";

        ModifierManager mm = Obj("ModifierManager", null).AddComponent<ModifierManager>();
        mm.BlockSpriteData = new BlockSpriteData { BlockSprites = Art(typeof(blockr)) };
        mm.HeadSpriteData = new HeadSpriteData { HeadSprites = Art(typeof(headr)) };
        GameObject ui = Ui("ModifierUI", canvas);
        mm.ModifierUI = ui.GetComponent<RectTransform>();
        Ui("Arrow", Ui("ModifierButton", ui.transform).transform);
        mm.ModifierUICounter = Ui("ModifierUICounter", ui.transform);
        mm.ModifierUICounter.AddComponent<Image>();
        Ui("ModifierCount", mm.ModifierUICounter.transform, "0");
        // Each pair becomes a button named prefix plus block with that MinesToPop. Here that gives
        // "stone_cobblestone" needing 3; in the place panel "place_" gives "place_grass_dirt"
        // needing 1.
        mm.PicaxeModifiers = Panel("PicaxeModifiers", canvas, "", (blockr.stone_cobblestone, 3), (blockr.stone_coal, 4),
            (blockr.stone_iron, 5), (blockr.stone_gold, 5), (blockr.stone_redstone, 6), (blockr.stone_lapis, 6),
            (blockr.stone_ice, 4), (blockr.stone_emereald, 7), (blockr.stone_diamond, 8), (blockr.stone_obsidian, 9));
        mm.AxeModifiers = Panel("AxeModifiers", canvas, "", (blockr.wood_oak, 4), (blockr.wood_britch, 4),
            (blockr.wood_spruce, 4), (blockr.wood_jungle, 5), (blockr.wood_acacia, 5), (blockr.wood_dark_oak, 5));
        mm.ShovelModifier = Panel("ShovelModifier", canvas, "", (blockr.grass_dirt, 3), (blockr.grass_sand, 3),
            (blockr.grass_gravel, 3), (blockr.grass_clay, 4), (blockr.grass_snow, 3));
        mm.PlaceModifiers = Panel("PlaceModifiers", canvas, "place_", (blockr.grass_dirt, 1), (blockr.grass_gravel, 1),
            (blockr.grass_clay, 1), (blockr.grass_sand, 1), (blockr.grass_snow, 1), (blockr.wood_oak, 1), (blockr.wood_britch, 1),
            (blockr.stone_cobblestone, 1), (blockr.stone_ice, 1), (blockr.stone_obsidian, 1));
        mm.WeaponModifiers = Panel("WeaponModifiers", canvas, "");
        // Skip(1) leaves out the enum's first head. HitsToDie cycles with the underlying value: 1
        // gives 4, 2 gives 5, 3 gives 3.
        foreach (headr head in Enum.GetValues(typeof(headr)).Cast<headr>().Skip(1))
        {
            GameObject button = Ui(head.ToString(), mm.WeaponModifiers);
            button.AddComponent<Image>();
            _HeadType h = button.AddComponent<_HeadType>();
            h.IHead = head;
            h.HitsToDie = 3 + (int)head % 3;
        }
        mm.OpenModifiersTutorial = Ui("OpenModifiersTutorial", gm.Tutorial.transform, "Tap the arrow to pick what to mine");
        mm.PickBlockShower = Ui("PickBlockShower", gm.Tutorial.transform, "Pick a block", false);
        mm.Kruzok = Ui("Kruzok", gm.Tutorial.transform, null, false);
        mm.SwipeShower = Ui("SwipeShower", gm.Tutorial.transform, "Swipe to change the tool", false);
        mm.Shake = Ui("Shake", canvas, "Shake the phone to mine", false);
        mm.Shake.AddComponent<lookforshake>();
        mm.PlaceBuildText = Ui("PlaceBuildText", canvas, "Shake to build");

        AudioManager am = Obj("AudioManager", null).AddComponent<AudioManager>();
        // One AudioSource per channel name, each on its own child of the AudioManager, in the
        // enum's order.
        am._____AudioChanels_____ = Enum.GetNames(typeof(Chanel)).Select(n => Obj(n, am.transform).AddComponent<AudioSource>()).ToArray();
        // A field named F gets the clips F_dig1, F_dig2 and F_pop1.
        am.___BlockAudio__ = Fill<AudioManager.BlockAudios>(f => new AudioManager.BlockAudio
        {
            Digs = Clips(f.Name + "_dig", 2), Pops = Clips(f.Name + "_pop", 1)
        });
        am.___HeadAudio__ = Fill<AudioManager.HeadAudios>(f => new AudioManager.HeadAudio
        {
            Ambient = Clips(f.Name + "_say", 1), Hits = Clips(f.Name + "_hit", 2), Death = Clips(f.Name + "_death", 1)
        });
        // An AudioClip field gets one clip named "place_" plus the field name, with no number.
        // Every other field gets two numbered clips, so each such field must be able to hold an
        // AudioClip array.
        am.___PlaceAudio__ = Fill<AudioManager.PlaceAudios>(f =>
            f.FieldType == typeof(AudioClip) ? Scenes.Clip("place_" + f.Name) : Clips("place_" + f.Name, 2));

        uneed un = Ui("Uneed", canvas).AddComponent<uneed>();
        un.uneedobject = Ui("UneedPanel", canvas, "To unlock this tool you need", false);
        un.ActiveModifier = mm.ModifierUICounter;
        Transform need = un.uneedobject.transform;
        un.Resource1 = Ui("Resource1", need).AddComponent<Image>();
        un.Resource2 = Ui("Resource2", need).AddComponent<Image>();
        un.Resource3 = Ui("Resource3", need).AddComponent<Image>();
        // Passing "" rather than null adds an empty Text component, which is what
        // GetComponent<Text> finds here.
        un.Resource1Text = Ui("Need1", need, "").GetComponent<Text>();
        un.Resource2Text = Ui("Need2", need, "").GetComponent<Text>();
        un.Resource3Text = Ui("Need3", need, "").GetComponent<Text>();

        // After uneed, so that ADD's Start (mining waits for the start ad) runs last.
        ADD ad = Obj("ADD", null).AddComponent<ADD>();
        ad.url = new Uri(Path.Combine(AppContext.BaseDirectory, "ads.txt")).AbsoluteUri;
        ad.Living4ADs = Ui("Living4ADs", canvas, "Loading...");
        Obj("Achievements", null).AddComponent<Achievements>();
        Ui("ClickMining", canvas).AddComponent<ClickMining>();

        GameObject menu = Ui("Menu", canvas);
        menu.transform.localPosition = new Vector3(-400, 0, 0);
        MoveMenuScript move = menu.AddComponent<MoveMenuScript>();
        // The menu slides from x -400 toward -100. The modify menu below mirrors it, from 400 to
        // 100.
        move.to = new Vector3(-100, 0, 0);
        move.SettingsTut = gm.SettingsTut;
        move.handle = Ui("MenuHandle", menu.transform).AddComponent<Image>();
        Ui("SensitivityValue", menu.transform, "1").AddComponent<ShowSliderValue>();
        Ui("Share", menu.transform).AddComponent<Share>();
        Ui("Rate", menu.transform).AddComponent<rate>();
        Ui("Credits", menu.transform).AddComponent<Credits>();
        GameObject modify = Ui("ModifyMenu", canvas);
        modify.transform.localPosition = new Vector3(400, 0, 0);
        modify.AddComponent<MoveModifyMenu>().to = new Vector3(100, 0, 0);
    }

    static GameObject Obj(string name, Transform parent)
    {
        GameObject go = new GameObject(name);
        // A null parent leaves the object at the scene root.
        go.transform.SetParent(parent);
        return go;
    }

    static GameObject Ui(string name, Transform parent, string text = null, bool active = true)
    {
        // The RectTransform is added at construction, so UI children are laid out by RectTransform
        // from the start.
        GameObject go = new GameObject(name, typeof(RectTransform));
        go.transform.SetParent(parent);
        if (text != null)
        {
            go.AddComponent<Text>().text = text;
        }
        // Deactivation comes after the Text component is added, so inactive objects still carry
        // their text.
        go.SetActive(active);
        return go;
    }

    static RectTransform Panel(string name, Transform canvas, string prefix, params (blockr block, int mines)[] blocks)
    {
        GameObject panel = Ui(name, canvas);
        foreach ((blockr block, int mines) in blocks)
        {
            GameObject button = Ui(prefix + block, panel.transform);
            button.AddComponent<Image>();
            _BlockType b = button.AddComponent<_BlockType>();
            b.IBlock = block;
            b.MinesToPop = mines;
        }
        return panel.GetComponent<RectTransform>();
    }

    // One blank sprite per value of the enum but nothing, in the enum's order.
    static Sprite[] Art(Type values)
    {
        // Enum.GetNames lists names in order of their underlying values, so entry k of the result
        // matches the (k+1)-th value of the enum.
        return Enum.GetNames(values).Skip(1).Select(n => new Sprite { name = n }).ToArray();
    }

    static AudioClip[] Clips(string name, int count)
    {
        // Numbering starts at 1, so Clips("x_hit", 2) asks for "x_hit1" and "x_hit2".
        return Enumerable.Range(1, count).Select(n => Scenes.Clip(name + n)).ToArray();
    }

    // Sets every field of an inspector struct from its name and type.
    static T Fill<T>(Func<FieldInfo, object> value)
    {
        // A struct is boxed once so that each SetValue writes into that same box rather than into
        // a copy; the box is unboxed on return. For a class type the box is null, and setting an
        // instance field on it throws. A value whose type does not fit its field throws as well.
        object boxed = default(T);
        foreach (FieldInfo f in typeof(T).GetFields())
        {
            f.SetValue(boxed, value(f));
        }
        return (T)boxed;
    }
}
