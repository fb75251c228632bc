/*
 * Runs each game script through the example host under xUnit and checks what it leaves in the
 * stubbed engine's static state: the loaded level, the quit flag, time scale, volume, drawn GUI,
 * sounds and store requests. That state is static and shared, so the constructor resets it before
 * every test and parallel test runs are switched off. Host.Add fills a script's GUITexture,
 * AudioClip and empty string fields and calls its Start. The tests then drive the script with
 * clicks, taps, trigger messages and frames.
 */
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// One test for each thing the game does, through the scripts as the example host joins them.
public class ScriptTests
{
    /// <summary>
    /// xUnit builds a new instance for each test, so this runs before every one. Clearing the scene
    /// and then calling Host.Start recreates Player, M24_Gun and STAG. Otherwise a loaded level, a
    /// paused time scale or recorded sounds would leak into the next test.
    /// </summary>
    public ScriptTests()
    {
        GameObject.scene.Clear();
        Host.Start();
        Time.time = 0;
        Time.timeScale = 1;
        AudioListener.volume = 1;
        Application.loadedLevelName = null;
        Application.quit = false;
        AudioSource.played.Clear();
        AppstoreHandler.shownAppIDs.Clear();
    }

    /// <summary>
    /// Host.Add names each texture object after the script and field, as in "aboutQuit.about". Find
    /// gives null for a name no script created, so this throws instead of returning false.
    /// </summary>
    static bool Shown(string name) { return GameObject.Find(name).GetComponent<GUITexture>().enabled; }

    /// <summary>
    /// OnMouseDown is called directly and no frame runs, so only what the handler does at once is
    /// visible.
    /// </summary>
    static void Click(string name) { GameObject.Find(name).SendMessage("OnMouseDown"); }

    /// <summary>
    /// Host.Tap only arms the mouse. The frame run here consumes it, and the frame's end clears it
    /// again.
    /// </summary>
    static void Tap(float x, float y, bool up = true) { Host.Tap(x, y, up); Host.Frame(); }

    [Fact]
    public void AllAnimalsButtonClickShowsLoadingAndLoadsAllAnimals()
    {
        Host.Add("AllAnimalsButton");
        Assert.False(Shown("AllAnimalsButton._loading"));
        Click("AllAnimalsButton");
        Assert.True(Shown("AllAnimalsButton.clicked"));
        Assert.True(Shown("AllAnimalsButton._loading"));
        Assert.False(Shown("AllAnimalsButton.unclicked"));
        Assert.Equal(new[] { "clickAll" }, AudioSource.played);
        Assert.Equal("AllAnimals", Application.loadedLevelName);
    }

    [Fact]
    public void ElephantButtonClickLoadsElephant()
    {
        Host.Add("ElephantButton");
        Click("ElephantButton");
        Assert.Equal("Elephant", Application.loadedLevelName);
    }

    [Fact]
    public void ExitScriptClickQuits()
    {
        Host.Add("ExitScript");
        Click("ExitScript");
        Assert.True(Application.quit);
    }

    [Fact]
    public void TrialButtonLoadsTrialScreenOnlyWhenHeldInside()
    {
        Host.Add("TrialScript");
        // Tap sets both held and released, so only the position decides: (10, 5) must miss the
        // button and (100, 40) must hit it.
        Tap(10, 5);
        Assert.Null(Application.loadedLevelName);
        Tap(100, 40);
        Assert.Equal("TrialScreen", Application.loadedLevelName);
    }

    [Fact]
    public void BuyAsksTheStoreForTheAppOncePerPress()
    {
        Host.Add("BuyScript");
        // Two frames held without a release must not reach the store. Only the frame with the
        // release may, and it must record the ID just once.
        Tap(600, 350, false);
        Tap(600, 350, false);
        Assert.Empty(AppstoreHandler.shownAppIDs);
        Tap(600, 350);
        Assert.Equal(new[] { "com.example.app" }, AppstoreHandler.shownAppIDs);
    }

    [Fact]
    public void BuyScreenQuitLoadsStartScreen()
    {
        Host.Add("BuyScriptExit");
        Tap(600, 350);
        Assert.Equal("StartScreen", Application.loadedLevelName);
    }

    [Fact]
    public void DevelopedByDrawsItsLabel()
    {
        Host.Add("DevelopedBy");
        Host.Frame();
        // The rect prints through the stub's Rect.ToString, which keeps at most one decimal.
        Assert.Contains("label \"Developed by Zenrorex Dalrara\" (58.2, 18.8, 213.3, 50)", GUI.drawn);
    }

    [Fact]
    public void AboutQuitHidesThePanel()
    {
        Host.Add("aboutQuit");
        Click("aboutQuit");
        Assert.False(Shown("aboutQuit.about"));
        Click("aboutQuit");
        Assert.False(Shown("aboutQuit.about"));
    }

    [Theory]
    [InlineData("AllAnimalCount", "MenuPageA", "Animals: ", 0)]
    [InlineData("DeerCount", "MenuPageE", "Deer: ", 57)]
    public void CounterShowsCountAndMenuSetsItBack(string counter, string menu, string label, int reset)
    {
        // These counters are static and the constructor does not reset them, so each case sets
        // both to 5 first.
        AllAnimalCount.AllAnimalnum = 5;
        DeerCount.numAnimal = 5;
        Host.Add(counter);
        Host.Frame();
        Assert.Contains($"label \"{label}5\" (1000, 18.8, 128, 72)", GUI.drawn);
        Host.Add(menu);
        Click(menu);
        // GUI.drawn is cleared every frame, so the counter must redraw after the menu click for
        // the reset value to appear.
        Host.Frame();
        Assert.Contains($"label \"{label}{reset}\" (1000, 18.8, 128, 72)", GUI.drawn);
        Assert.Equal("StartScreen", Application.loadedLevelName);
    }

    [Fact]
    public void CountdownWinsAtTheFiftyFourthAnimal()
    {
        Host.Add("Countdownanimal");
        // A Deer entering must neither count nor be destroyed. Each Animal must be removed at
        // once, and only the 54th may show winGUI and load StartScreen, with no frame in between.
        Host.Trigger("OnTriggerEnter", "Countdownanimal", "Deer");
        Assert.NotNull(GameObject.Find("Deer"));
        for (int i = 0; i < 53; i++) Host.Trigger("OnTriggerEnter", "Countdownanimal", "Animal");
        Assert.Null(GameObject.Find("Animal"));
        Assert.False(Shown("Countdownanimal.winGUI"));
        Assert.Null(Application.loadedLevelName);
        Host.Trigger("OnTriggerEnter", "Countdownanimal", "Animal");
        Assert.True(Shown("Countdownanimal.winGUI"));
        Assert.Equal("StartScreen", Application.loadedLevelName);
    }

    [Fact]
    public void DamageWarnsOfDangerAndEndsAtDeath()
    {
        Host.Add("Damage");
        Host.Trigger("OnTriggerEnter", "Damage", "Danger");
        Assert.True(Shown("Damage.dangerGUI"));
        Host.Trigger("OnTriggerExit", "Damage", "Danger");
        Assert.False(Shown("Damage.dangerGUI"));
        Host.Trigger("OnTriggerEnter", "Damage", "Danger");
        Host.Trigger("OnTriggerEnter", "Damage", "death");
        Assert.True(Shown("Damage.gameOverGUI"));
        Assert.False(Shown("Damage.dangerGUI"));
        Assert.Equal("StartScreen", Application.loadedLevelName);
    }

    [Fact]
    public void DestroyAnimalTakesOnlyAnimals()
    {
        Host.Add("DestroyAnimal");
        Host.Trigger("OnTriggerEnter", "DestroyAnimal", "Animal");
        Host.Trigger("OnTriggerEnter", "DestroyAnimal", "Deer");
        Assert.Null(GameObject.Find("Animal"));
        Assert.NotNull(GameObject.Find("Deer"));
    }

    [Theory]
    [InlineData("DeathDestroy")]
    [InlineData("DeerDestroy")]
    public void ObjectGoesAfterFifteenSecondsOfGameTime(string script)
    {
        Host.Add(script);
        Host.Frame();
        // Game time is 0.1 after the frame above. At scale 0, frames add nothing to it, so the
        // object must go by game time and not by frame count. Host.Wait would run no frames while
        // paused, which is why frames are called directly here.
        Time.timeScale = 0;
        for (int i = 0; i < 200; i++) Host.Frame();
        Time.timeScale = 1;
        // Wait(14.5) ends near 14.6, short of 15 seconds. Wait(2) then runs past that point, and
        // Host.Frame drops objects whose Destroy time has come.
        Host.Wait(14.5f);
        Assert.NotNull(GameObject.Find(script));
        Host.Wait(2);
        Assert.Null(GameObject.Find(script));
    }

    static Behaviour[] PlayerParts()
    {
        GameObject player = GameObject.Find("Player");
        return new Behaviour[] { player.GetComponent<CharacterMotor>(), player.GetComponent<GunHanddle>(),
            player.GetComponent<FPSInputController>(), GameObject.Find("M24_Gun").GetComponent<Gun>() };
    }

    static void AssertPaused(bool paused, string pauseGUI)
    {
        Assert.Equal(paused ? 0 : 1, Time.timeScale);
        Assert.Equal(paused ? 0 : 1, AudioListener.volume);
        Assert.Equal(paused, Shown(pauseGUI));
        Assert.All(PlayerParts(), b => Assert.Equal(!paused, b.enabled));
    }

    [Fact]
    public void EscapePausesAndResumes()
    {
        Host.Add("PlayerPause");
        // The host clears keyUp at the end of the frame, so each Escape is one key release seen in
        // one frame.
        Input.keyUp = KeyCode.Escape;
        Host.Frame();
        AssertPaused(true, "PlayerPause.pauseGUI");
        Assert.False(GameObject.Find("STAG").GetComponent<Animation>().enabled);
        Input.keyUp = KeyCode.Escape;
        Host.Frame();
        AssertPaused(false, "PlayerPause.pauseGUI");
        Assert.True(GameObject.Find("STAG").GetComponent<Animation>().enabled);
    }

    [Fact]
    public void PauseButtonPausesAndResumes()
    {
        Host.Add("PlayerPauseAll");
        Click("PlayerPauseAll");
        AssertPaused(true, "PlayerPauseAll.pauseGUI");
        // Unlike the Escape path, the pause button leaves the STAG animation enabled.
        Assert.True(GameObject.Find("STAG").GetComponent<Animation>().enabled);
        Click("PlayerPauseAll");
        AssertPaused(false, "PlayerPauseAll.pauseGUI");
    }

    [Fact]
    public void PlaySpherePlaysItsClipEachFrame()
    {
        // The text argument fills the script's empty string fields with "Sphere", and Host.Add
        // gives PlaySphere an Animation. Each frame must add one played entry.
        Host.Add("PlaySphere", "Sphere");
        Host.Frame();
        Host.Frame();
        Assert.Equal(new[] { "Sphere", "Sphere" }, GameObject.Find("PlaySphere").GetComponent<Animation>().played);
    }
}
