// Stand-ins for the game's two scene files: the objects and links that the scripts look up or are
// handed, with placeholder art named after what it shows. Scene 0 is the throwing game with the second
// screen inactive behind it; scene 1 is the second screen alone.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Vuforia;

/// <summary>A UI button, named after the method that its click calls on its target.</summary>
public class Button : MonoBehaviour
{
    /// <summary>
    /// This is the behaviour on which Player's press calls the method named like the button.
    /// </summary>
    public MonoBehaviour target;
}

public static class Scenes
{
    /// <summary>
    /// The order fixes each family's number: index id - 1 gives Egg1 bat through Egg4 frozen, and
    /// the same order gives the egg sprites art[0] to art[3].
    /// </summary>
    static readonly string[] families = { "bat", "cars", "winx", "frozen" };
    /// <summary>
    /// Every toy list image starts with this grey, which Player's look prints because it is not
    /// white.
    /// </summary>
    static readonly Color dim = new Color(0.3f, 0.3f, 0.3f, 1);

    /// <summary>
    /// The GameObject constructor already registers the object with the engine, so here it is only
    /// parented. A SpriteRenderer gets a sprite named after its object, so Sun shows sprite 'Sun'.
    /// </summary>
    static GameObject Make(string name, GameObject parent, params Type[] types)
    {
        var o = new GameObject(name, types);
        o.transform.parent = parent?.transform;
        var art = o.GetComponent<SpriteRenderer>();
        if (art != null) art.sprite = new Sprite(name);
        return o;
    }

    /// <summary>
    /// New objects are active, so SetActive(true) changes nothing. While Build runs the engine is
    /// loading, so switching an object off wakes nothing.
    /// </summary>
    static GameObject Ui(string name, GameObject parent, bool active = true)
    {
        var o = Make(name, parent, typeof(RectTransform), typeof(Image));
        o.GetComponent<Image>().sprite = new Sprite(name);
        o.SetActive(active);
        return o;
    }

    /// <summary>
    /// The button object takes the method's name because Player's press sends that name to target.
    /// Two buttons with one name resolve to the first active one.
    /// </summary>
    static GameObject Press(string method, GameObject parent, MonoBehaviour target, bool active = true)
    {
        var o = Ui(method, parent, active);
        o.AddComponent<Button>().target = target;
        return o;
    }

    static T Add<T>(GameObject o) where T : Component, new() => o.AddComponent<T>();

    /// <summary>
    /// Engine.Load calls this with loading on and wakes objects only afterwards, so every link
    /// below is in place before any Awake. Each scene rebuilds Firebase, the camera and the menu,
    /// but Vuforia is made only when no object of that name survives an earlier load.
    /// </summary>
    public static void Build(int scene)
    {
        var firebase = Make("Firebase", null, typeof(MyFirebaseConfig));
        if (!Engine.Objects.Any(o => o.name == "Vuforia")) Make("Vuforia", null, typeof(DontDestroyVuforia));
        var camera = Make("ARCamera", null, typeof(Camera), typeof(VuforiaBehaviour), typeof(VideoBackgroundBehaviour), typeof(AROff));
        var ar = camera.GetComponent<AROff>();
        ar.Background = Ui("Background", camera, false);

        var sounds = Make("SoundManager", null, typeof(SoundManager));
        var sound = sounds.GetComponent<SoundManager>();
        sound.Sound_manager = sounds;
        sound.Menu = Ui("Menu", sounds, false);
        sound.menuButton = Make("MenuButton", sounds);
        Press("_Menu_0", sound.menuButton, sound);
        Press("_Menu", sound.menuButton, sound);
        Press("Resume_0", sound.Menu, sound);
        Press("Resume", sound.Menu, sound);
        // The mute checkmark sits inside the MuteSounds button and starts off. The AR mark sits
        // inside the AR_Off button, active but with its Image disabled, and AROff holds that same
        // Image.
        sound.Chekmark = Ui("Chekmark", Press("MuteSounds", sound.Menu, sound), false);
        sound.Chekmark_AR = Ui("Mark", Press("AR_Off", sound.Menu, ar));
        ar.Mark = sound.Chekmark_AR.GetComponent<Image>();
        ar.Mark.enabled = false;
        Press("Toys_List", sound.Menu, sound);
        var reset = Add<_ResetAll>(Make("ResetAll", null));
        Press("_ResetALL", sound.Menu, reset);
        Press("_deleKey", sound.Menu, reset);
        sound.ThrowSound = Make("ThrowSound", sounds, typeof(AudioSource));
        sound.MarkeSound = Make("MarkeSound", sounds, typeof(AudioSource));

        // The second screen is built in both scenes. It is active for scene 1; for scene 0 it is
        // built inactive and handed to MyThrow's scene2 and sceneCanvas2.
        var (scene2, canvas2) = SecondScreen(firebase, sound, scene == 1);
        if (scene == 1)
        {
            // Scene 1 adds GetBallTobroke to Scene2, linked to Egg1 to Egg4 from SecondScreen, and
            // uses MyAdmob_V2 where scene 0 uses MyAdmob.
            var eggs = Add<GetBallTobroke>(scene2);
            (eggs.egg1, eggs.egg2, eggs.egg3, eggs.egg4) = (Find("Egg1"), Find("Egg2"), Find("Egg3"), Find("Egg4"));
            Add<MyAdmob_V2>(Make("AdMob", null)).Firebas_Analytics = firebase;
        }
        else FirstScreen(firebase, sound, scene2, canvas2);
    }

    /// <summary>
    /// Unlike GameObject.Find, this also sees inactive objects, as the eggs are here; First throws
    /// if the name is missing.
    /// </summary>
    static GameObject Find(string name) => Engine.Objects.First(o => o.name == name);

    static void FirstScreen(GameObject firebase, SoundManager sound, GameObject scene2, GameObject canvas2)
    {
        var scene1 = Make("Scene1", null);
        var canvas1 = Make("Canvas1", null);
        var admob = Add<MyAdmob>(Make("AdMob", null));
        Add<InterstitialCounter>(Make("InterstitialCounter", null)).AdManager = admob.gameObject;
        var share = Add<ShareAndRate>(Make("Share", null));
        Press("OnAndroidTextSharingClick", sound.Menu, share);
        Press("RateUs", sound.Menu, share);

        var x6 = Ui("X6", canvas1);
        // Ten counter sprites, where index i shows i balls used, from 0 to 9.
        Add<BallAmount>(x6).X_Amount = Enumerable.Range(0, 10).Select(i => new Sprite(i + " balls used")).ToArray();
        var timer = Ui("Timer", canvas1, false);
        var clock = Add<Timer>(timer);
        (clock.fullCollor, clock.lowColor) = (new Color(0, 1, 0, 1), new Color(1, 0, 0, 1));
        var mark = Ui("MarkEgg", canvas1, false);
        Add<DotRandomPosition>(mark).position = new[] { new Vector2(-300, 400), new Vector2(0, 600), new Vector2(300, 400) };
        var finish = Ui("FinishGame", canvas1, false);
        Press("ResetGame", finish, Add<GameOver_Button>(finish));
        var popup = Ui("RewardPopUp", canvas1, false);
        // HideOnClose is the ShowRewardBasedAd button itself, inside the reward popup.
        admob.HideOnClose = Press("ShowRewardBasedAd", popup, admob);
        admob.failedToLoad = Ui("FailedToLoad", popup, false);
        Press("Not_want_ToLoad", admob.failedToLoad, admob);
        admob.ShowOnClose = Ui("ShowOnClose", canvas1, false);

        var ball = Make("Ball", scene1, typeof(MeshRenderer), typeof(Rigidbody), typeof(SphereCollider), typeof(MyThrow), typeof(PokeManageBall));
        // The ball's collider starts disabled, so Player cannot tap or drag it until a script
        // enables it. Its radius of 0.15 plus the egg's 0.35 means contact when the centres are
        // under 0.5 apart.
        var collider = ball.GetComponent<SphereCollider>();
        (collider.radius, collider.enabled) = (0.15f, false);
        var circle = Make("Circle", scene1, typeof(SpriteRenderer));
        (circle.transform.position, circle.GetComponent<SpriteRenderer>().enabled) = (new Vector3(0, -0.87f, 1.81f), false);
        var caught = Make("CatchImage", scene1, typeof(SpriteRenderer));
        caught.SetActive(false);
        var thrower = ball.GetComponent<MyThrow>();
        (thrower.sceneCanvas1, thrower.scene1, thrower.sceneCanvas2, thrower.scene2) = (canvas1, scene1, canvas2, scene2);
        (thrower.throwSound, thrower.X_6, thrower.Reward_PopUp, thrower.CatchImage) = (sound.ThrowSound.GetComponent<AudioSource>(), x6, popup, caught);
        (thrower.ArchSpeed, thrower.Speed) = (1, 30);
        ball.GetComponent<PokeManageBall>().catchedegg = caught;

        // The egg template is built whole and then taken out of Engine.Objects, so it is never
        // woken, moved, touched or found. Only copies made from it by Instantiate register in the
        // scene.
        var egg = Make("Egg", null, typeof(SpriteRenderer), typeof(SphereCollider), typeof(PlayerPrefs_SetInt), typeof(RandomEggPosition), typeof(EggMoving));
        Engine.Objects.Remove(egg);
        (egg.tag, egg.transform.position, egg.GetComponent<SphereCollider>().radius) = ("ppp", new Vector3(0.2f, 0.3f, 4.27f), 0.35f);
        var manager = Add<RandomEggsManager>(Make("EggsManager", scene1));
        var art = families.Select(f => new Sprite(f + " egg")).ToArray();
        // The chained tuple assigns the four sprites to the manager's family fields first, and
        // then the same four to the template's PlayerPrefs_SetInt.
        var kind = egg.GetComponent<PlayerPrefs_SetInt>();
        (kind.AA, kind.BB, kind.CC, kind.DD) = (manager.bat, manager.cars, manager.winx, manager.frozen) = (art[0], art[1], art[2], art[3]);
        manager.Eggs = art.ToList();
        (manager.firebase_Analytics, manager.Ball_Collider, manager.Ball_show, manager.X6) = (firebase, ball, ball, x6);
        (manager.timer, manager.MarkEgg, manager.FinishGame, manager.EggsPrefab) = (timer, mark, finish, egg);

        (admob.Firebas_Analytics, admob.HideAdVideoButt, admob.ballamount, admob.mythrow, admob.rand_eggsmanager) = (firebase, popup, x6, ball, manager.gameObject);
        (share.Firebas_Analytics, share.AllPopUp) = (firebase, popup);
    }

    static (GameObject, GameObject) SecondScreen(GameObject firebase, SoundManager sound, bool active)
    {
        var scene2 = Make("Scene2", null);
        var canvas2 = Make("Canvas2", null);
        // ManagerEggs carries PlayerPrefs_GetInt and is the parent of the sun and the four eggs.
        var manager = Make("ManagerEggs", scene2);
        var get = Add<PlayerPrefs_GetInt>(manager);
        var interstitial = Add<MyIntestitial>(Make("Interstitial", canvas2));
        interstitial.Firebas_Analytics = firebase;
        var sun = Make("Sun", manager, typeof(SpriteRenderer), typeof(Rotate_Sunrise));
        sun.GetComponent<Rotate_Sunrise>().Firebas_Analytics = firebase;
        sun.SetActive(false);
        var (plop, knock, toy) = (Make("Plop", scene2, typeof(AudioSource)), Make("KnockEgg", scene2, typeof(AudioSource)), Make("ShowToy", scene2, typeof(AudioSource)));

        var toys = Ui("Toys_Lists", canvas2, false);
        var saved = Add<SaveToysList_Getint>(toys);
        var (eggs, lists) = (new GameObject[4], new GameObject[4]);
        for (int id = 1; id <= 4; id++)
        {
            string family = families[id - 1];
            // Egg1 to Egg4 start inactive under ManagerEggs, and every egg's touch script shares
            // the one interstitial, sun and three sounds.
            var egg = Make("Egg" + id, manager, typeof(SpriteRenderer), typeof(SphereCollider), typeof(_TouchInput));
            egg.SetActive(false);
            var touch = egg.GetComponent<_TouchInput>();
            (touch.interstitial_Ad, touch.Sun, touch.Plop, touch.KnockEgg, touch.ShowToy) =
                (interstitial.gameObject, sun, plop.GetComponent<AudioSource>(), knock.GetComponent<AudioSource>(), toy.GetComponent<AudioSource>());
            // Each family has six sprites, such as 'bat egg, stage 1' to 'bat egg, stage 6' for
            // Egg1.
            var stage = Enumerable.Range(1, 6).Select(k => new Sprite(family + " egg, stage " + k)).ToArray();
            (touch.Egg01, touch.Egg02, touch.Egg03, touch.Egg04, touch.Egg05, touch.Egg06) = (stage[0], stage[1], stage[2], stage[3], stage[4], stage[5]);
            touch.Toys = Enumerable.Range(1, 6).Select(k => new Sprite(family + " toy " + k)).ToArray();

            lists[id - 1] = Ui("ListToy_" + id, toys, false);
            // Each list has twelve images. For k from 0 to 5 the name is k then the list number;
            // for k from 6 to 11 it is T, then k - 6, then the number. So list 2 gets 02 to 52 and
            // T02 to T52, and only the first six go to Show_ListToys.
            var images = Enumerable.Range(0, 12).Select(k => Ui((k < 6 ? "" : "T") + k % 6 + id, lists[id - 1]).GetComponent<Image>()).ToArray();
            foreach (var image in images) image.color = dim;
            Add<Show_ListToys>(lists[id - 1]).ToyListe = images.Take(6).ToArray();
            eggs[id - 1] = egg;
        }
        (get.egg1, get.egg2, get.egg3, get.egg4) = (eggs[0], eggs[1], eggs[2], eggs[3]);
        (get.ListToy_1, get.ListToy_2, get.ListToy_3, get.ListToy_4) = (lists[0], lists[1], lists[2], lists[3]);
        (saved.ListToy_1, saved.ListToy_2, saved.ListToy_3, saved.ListToy_4) = (lists[0], lists[1], lists[2], lists[3]);
        (get.interstitial_Ad_backbutt, get.Toys_Lists, get.Manager_Eggs) = (interstitial.gameObject, toys, manager);

        var scenes = Add<Scene2Manager>(Make("Scene2Manager", canvas2));
        (scenes.Scene2, scenes.Scene2canvas) = (scene2, canvas2);
        // GDPR has no parent, so switching the second screen's roots on or off leaves it alone.
        scenes.GDPR = Ui("GDPR", null, false);
        Press("NonGDPR", scenes.GDPR, scenes);
        scenes.RateUs = Ui("RateUsPanel", canvas2, false);
        var rate = Add<My_Rate_Us_2>(scenes.RateUs);
        (rate.Firebas_Analytics, rate.hideManagerEggs, rate.Hide_RateUs) = (firebase, manager, scenes.RateUs);
        rate.ThankYou = Ui("ThankYou", scenes.RateUs, false);
        rate.HideStars = Ui("Stars", scenes.RateUs);
        var fill = rate.HideStars.GetComponent<Image>();
        // The Stars image starts at fill 0, so look prints fill 0.00 once it is shown.
        fill.fillAmount = 0;
        var stars = Enumerable.Range(1, 5).Select(k => Ui("Star" + k, rate.HideStars).GetComponent<Image>()).ToArray();
        foreach (var (star, k) in stars.Select((s, k) => (s, k)))
        {
            var hover = Add<My_Rate_Us>(star.gameObject);
            hover.StarsImg = fill;
            // Each star's hover script gets the stars up to and including itself, with nulls
            // after. Star3 (k = 2) gets [Star1, Star2, Star3, null, null].
            hover.butt = stars.Select((s, j) => j <= k ? s : null).ToArray();
        }
        Press("Onclick_3Star_orunder", scenes.RateUs, rate);
        Press("RateUs_5Stars", scenes.RateUs, rate);
        // The exit button starts hidden.
        rate.ExitButton = Press("HideRate_us", scenes.RateUs, rate, false);

        (sound.Toys_Lists, sound.Manager_Eggs) = (toys, manager);
        // BackButt and Show_ListsToys call PlayerPrefs_GetInt, while PrevButt calls SoundManager
        // and starts hidden.
        sound.BackButt = Press("BackButt", canvas2, get);
        Press("Show_ListsToys", canvas2, get);
        sound.Prev_Button = Press("PrevButt", canvas2, sound, false);
        Press("LoadScene1", canvas2, scenes);
        Press("LoadScene2", canvas2, scenes);
        // These are set last, after every link is made; in scene 0 both roots go off, hiding every
        // child.
        scene2.SetActive(active);
        canvas2.SetActive(active);
        return (scene2, canvas2);
    }
}
