// The start: plays the Unity engine's part through the stand-in in stubs/. It builds in code what the
// Menu, LevelSelect and a level scene hold, runs frames, delivers a fixed series of presses and
// contacts, and prints what the screen shows. The argument is the highest completed level,
// zero-based as PlayerData gives it.
using System;
using System.Linq;
using System.Threading;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Program
{
    /// <summary>
    /// The GameObject constructor adds each new object to the loaded scene's list, so whatever Make
    /// builds is started and updated by the next Host.RunFrame.
    /// </summary>
    static T Make<T>(string name) where T : Component, new()
    {
        return new GameObject(name).AddComponent<T>();
    }

    public static void Main(string[] args)
    {
        // This is set before any scene is built so that LevelSelect.Initialize can read it, and
        // scene loads leave PlayerPrefs alone. With the default 12, zero-based levels 0 to 12
        // count as Completed and level 13 as Opened.
        PlayerPrefs.SetInt("HighestCompletedLevel", args.Length > 0 ? int.Parse(args[0]) : 12);
        Menu();
        LevelSelectScreen();
        // Level prints the name of the scene left active at the end of LevelSelectScreen, so it
        // must run last.
        Level();
    }

    static void Menu()
    {
        // LoadScene drops every object not kept by DontDestroyOnLoad, so each scene below is built
        // from an empty list after its load.
        SceneManager.LoadScene("Menu");
        MenuTitleTextTranslator title = Make<MenuTitleTextTranslator>("Title");
        title.mainTitle = Make<Text>("Main title");
        title.subTitle = Make<Text>("Subtitle");
        title.titleImage = Make<Image>("Title image");
        MusicPlayer music = Make<MusicPlayer>("Music");
        music.musicLoops = new[] { Make<AudioSource>("Loop 1"), Make<AudioSource>("Loop 2"), Make<AudioSource>("Loop 3") };
        // One frame is enough here: RunFrame calls Start on each new behaviour before any Update,
        // and all these objects are active.
        Host.RunFrame(0.02f);

        Console.WriteLine("== Menu");
        Console.WriteLine("Title: \"" + title.mainTitle.text + "\", title image shown: " + title.titleImage.gameObject.activeSelf);
        Console.WriteLine("Subtitle: " + title.subTitle.text);
        // First throws if no loop is playing. MusicEnabled is never set in this run, so
        // GameSettings reads its default and reports music as on.
        Console.WriteLine("Music playing: " + music.musicLoops.First(loop => loop.isPlaying).name);
    }

    static void LevelSelectScreen()
    {
        SceneManager.LoadScene("LevelSelect");
        LevelSelector selector = Make<LevelSelector>("Level selector");
        selector.rangeText = Make<Text>("Range");
        selector.titleText = Make<Text>("Title");
        selector.nextPage = Make<NextLevelSelectPage>("Next page").gameObject;
        selector.nextPage.GetComponent<NextLevelSelectPage>().levelSelectController = selector;
        // This object has no handler component, so the previous-page press below calls
        // selector.PrevPage directly.
        selector.prevPage = new GameObject("Previous page");
        selector.playButton = Make<PlaySelectedLevel>("Play").gameObject;
        selector.playButton.GetComponent<PlaySelectedLevel>().levelSelectController = selector;
        selector.levelsAnim = Make<Animator>("Levels");
        selector.levels = new LevelSelect[12];
        for (int i = 0; i < 12; i++)
        {
            LevelSelect level = selector.levels[i] = Make<LevelSelect>("Level button");
            level.levelSelectController = selector;
            level.levelText = Make<Text>("Number");
            level.lockedImage = new GameObject("Locked");
            level.completedImage = new GameObject("Completed");
            level.selectedImage = new GameObject("Selected");
        }
        Host.RunFrame(0.02f);

        Console.WriteLine("== LevelSelect");
        Console.WriteLine("Title: " + selector.titleText.text);
        PrintPage(selector);

        // Next page where there is one, else the previous; then back.
        bool next = selector.nextPage.activeSelf;
        // The loop's increment flips next after each turn, so there are exactly two presses, in
        // opposite directions.
        for (int turn = 0; turn < 2; turn++, next = !next)
        {
            Console.WriteLine("Press: " + (next ? "next page" : "previous page"));
            if (next)
            {
                selector.nextPage.GetComponent<NextLevelSelectPage>().OnPointerDown(null);
            }
            else
            {
                selector.PrevPage();
            }
            // RunFrame advances Time.time by the frame's length before it runs the due invokes. A
            // frame 0.1 s longer than animDelay therefore lets any Invoke made with that delay
            // during the press run within this same frame, before the range is printed.
            Host.RunFrame(selector.animDelay + 0.1f);
            Console.WriteLine("Levels " + selector.rangeText.text);
        }

        Console.WriteLine("Press: level " + selector.levels[0].levelText.text + ", then play");
        // LevelSelect ignores a press on a Locked button, so this selects a level only if the
        // first button is not Locked.
        selector.levels[0].OnPointerDown(null);
        selector.playButton.GetComponent<PlaySelectedLevel>().OnPointerDown(null);
        Console.WriteLine("Scene loaded: " + SceneManager.GetActiveScene().name);
    }

    static void PrintPage(LevelSelector selector)
    {
        Console.WriteLine("Levels " + selector.rangeText.text + ", previous page shown: " + selector.prevPage.activeSelf +
            ", next page shown: " + selector.nextPage.activeSelf);
        foreach (LevelSelect level in selector.levels.Where(level => level.gameObject.activeSelf))
        {
            Console.WriteLine("  " + level.levelText.text + " " + level.levelStatus + (level.selectedImage.activeSelf ? " (highlighted)" : ""));
        }
    }

    static void Level()
    {
        Application.isMobilePlatform = true;
        Console.WriteLine("== " + SceneManager.GetActiveScene().name + ", on a mobile platform");

        // The controls come before the player, so the player reads them in the same frame.
        GameObject keyboard = new GameObject("Keyboard controller");
        OnScreenControlActivator controls = Make<OnScreenControlActivator>("On-screen controls");
        controls.keyboardController = keyboard;
        OnScreenHorizontal right = Make<OnScreenHorizontal>("Right");
        right.direction = Direction.Right;
        OnScreenJump jump = Make<OnScreenJump>("Jump");
        PlayerController player = Make<PlayerController>("Player");
        player.gameObject.tag = "Player";
        // The body here runs no physics, so the velocities printed below are only what the
        // player's scripts write into it.
        Rigidbody2D body = player.gameObject.AddComponent<Rigidbody2D>();
        Collider2D playerCollider = player.gameObject.AddComponent<Collider2D>();
        player.transform.position = new Vector3(0, 1);
        right.player = jump.player = player;

        Collider2D key = Make<Collider2D>("Key");
        key.gameObject.tag = "Key";
        LockedExit exit = Make<LockedExit>("Exit");
        exit.lockedAnim = Make<Animator>("Locked door");
        exit.unlockedDoor = new GameObject("Open door");
        exit.unlockedDoor.SetActive(false);
        exit.audioSource = Make<AudioSource>("Unlock sound");

        PathDefinition path = Make<PathDefinition>("Path");
        path.Points = new[] { new GameObject("A").transform, new GameObject("B").transform };
        path.Points[1].position = new Vector3(6, 0);
        FollowPath platform = Make<FollowPath>("Platform");
        // SendMessage reaches every behaviour on an object, so the contact sent to this object
        // below reaches MovingPlatform as well as FollowPath.
        platform.gameObject.AddComponent<MovingPlatform>();
        platform.path = path;
        // With speed 2 and the 1-second frames below, MoveTowards carries the platform up to 2
        // units a frame, so a 6-unit leg such as A to B takes three frames.
        platform.speed = 2;
        // While paused is true, FollowPath.Update returns at once, so the platform stays where
        // Start put it until something clears the flag.
        platform.paused = true;
        PathFollowActivator activator = Make<PathFollowActivator>("Platform switch");
        activator.follower = platform;

        PauseMenu pauseMenu = Make<PauseMenu>("Pause menu");
        pauseMenu.titleText = Make<Text>("Pause title");
        // RunFrame skips inactive objects, so the menu does not start yet. Showing it later sends
        // OnEnable.
        pauseMenu.gameObject.SetActive(false);
        Host.RunFrame(0.02f);
        Console.WriteLine("On-screen controls shown: " + controls.gameObject.activeSelf + ", keyboard controller shown: " + keyboard.activeSelf);

        right.OnPointerDown(null);
        // Time.time moves only through RunFrame, so this pause passes only on the wall clock.
        Thread.Sleep(500);
        Host.RunFrame(0.02f);
        Console.WriteLine("Right held for half a second: velocity " + body.velocity);
        jump.OnPointerDown(null);
        Host.RunFrame(0.02f);
        Console.WriteLine("Jump: velocity " + body.velocity);
        right.OnPointerUp(null);

        // No physics runs, so contacts are delivered by name: SendMessage calls OnTriggerEnter2D,
        // private or not, on each behaviour of the player, with the key's collider as the
        // argument.
        player.gameObject.SendMessage("OnTriggerEnter2D", key);
        Console.WriteLine("Key picked up: " + player.HasKey() + ", key shown: " + key.gameObject.activeSelf);
        exit.gameObject.SendMessage("OnTriggerEnter2D", playerCollider);
        Console.WriteLine("Exit entered: sound playing: " + exit.audioSource.isPlaying + ", animation: " + string.Join(", ", exit.lockedAnim.triggers));
        // As with animDelay, the extra 0.1 s lets any Invoke made with openDelay when the exit was
        // entered run before the doors are read.
        Host.RunFrame(exit.openDelay + 0.1f);
        Console.WriteLine("After " + exit.openDelay + " s: locked door shown: " + exit.lockedAnim.gameObject.activeSelf + ", open door shown: " + exit.unlockedDoor.activeSelf);

        activator.gameObject.SendMessage("OnTriggerEnter2D", playerCollider);
        platform.gameObject.SendMessage("OnTriggerEnter2D", playerCollider);
        for (int second = 1; second <= 4; second++)
        {
            Host.RunFrame(1);
            Console.WriteLine("Platform after " + second + " s: " + platform.transform.position + ", player on it: " + player.transform.position);
        }

        pauseMenu.gameObject.SetActive(true);
        // A frame's deltaTime is its length times the timeScale in force when the frame begins.
        // The platform therefore stands still in this frame only if showing the menu has already
        // set the scale to 0.
        Host.RunFrame(1);
        Console.WriteLine("Pause menu shown: \"" + pauseMenu.titleText.text + "\", time scale " + Time.timeScale + ", platform " + platform.transform.position);
        pauseMenu.Resume();
        Host.RunFrame(1);
        Console.WriteLine("Resume: time scale " + Time.timeScale + ", platform " + platform.transform.position);
    }
}
