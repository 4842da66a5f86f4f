/*
 * Checks scene loading, restarting, quitting, time scale and PlayerPrefs defaults against a fake
 * build list, counting every scene load. Build registers a sceneLoaded handler that adds a fresh
 * manager to each loaded scene, mirroring objects placed in the scene. Current then finds that
 * manager. Keys are pressed with Press, which holds them for one frame and releases them on the
 * next, so a chord is seen as held together.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class SceneSettingsTests : TestHelper
{
    /// <summary>
    /// Counts sceneLoaded events only. The starting scene built by Build is not counted.
    /// </summary>
    private int loads;

    // The build list, with T rebuilt in every loaded scene as that scene's file would build it.
    private void Build<T>(params string[] scenes) where T : Component
    {
        Engine.Scenes(scenes);
        SceneManager.sceneLoaded += (scene, mode) =>
        {
            loads++;
            Make<T>();
        };
        Make<T>();
    }

    private static T Current<T>() where T : UnityEngine.Object
    {
        // Takes the first match, which relies on the previous scene's manager having been
        // destroyed by the load.
        return UnityEngine.Object.FindObjectsOfType<T>()[0];
    }

    private static string Active()
    {
        // Formats the active scene as "buildIndex name", for example "1 Level1".
        return SceneManager.GetActiveScene().buildIndex + " " + SceneManager.GetActiveScene().name;
    }

    // Holds the keys for one frame, then lets them go for the next.
    private static void Press(params KeyCode[] keys)
    {
        Array.ForEach(keys, key => Input.SetKey(key, true));
        Engine.Step(0.1f);
        Array.ForEach(keys, key => Input.SetKey(key, false));
        Engine.Step(0.1f);
    }

    [Fact]
    public void LocalGameManagerLoadsRestartsAndQuitsByKeys()
    {
        Build<EM_GameManagerLocal>("Menu", "Level1", "Level2");
        var first = Current<EM_GameManagerLocal>();
        // Loading from index 0 moves to "Level1". The old manager is destroyed, which Unity's null
        // check on "first" confirms.
        first.LoadNextScene();
        Engine.Step(0.1f);
        Assert.Equal("1 Level1", Active());
        Assert.False(first);
        Current<EM_GameManagerLocal>().RestartScene();
        Engine.Step(0.1f);
        Assert.Equal("1 Level1", Active());
        // One load for Level1 plus one for the restart makes 2.
        Assert.Equal(2, loads);

        // This chord ending in PageDown is expected to load nothing, while the same chord ending
        // in End goes to Level2.
        Press(KeyCode.T, KeyCode.Backspace, KeyCode.Tab, KeyCode.PageDown);
        Assert.Equal(2, loads);
        Press(KeyCode.T, KeyCode.Backspace, KeyCode.Tab, KeyCode.End);
        Assert.Equal("2 Level2", Active());
        // Typing M-A-I-N is expected to return to index 0, and E-X-I-T to request quitting.
        Press(KeyCode.M, KeyCode.A, KeyCode.I, KeyCode.N);
        Assert.Equal("0 Menu", Active());
        Assert.False(Engine.IsQuitRequested);
        Press(KeyCode.E, KeyCode.X, KeyCode.I, KeyCode.T);
        Assert.True(Engine.IsQuitRequested);
        Current<EM_GameManagerLocal>().ChangeTimeScale(0.5f);
        Assert.Equal(0.5f, Time.timeScale);
    }

    [Fact]
    public void GameManagerRestartsTogglesOptionsAndGoesToMain()
    {
        Build<HH_GameManager>("Main", "Level");
        GameObject options = new GameObject("Options");
        // Assigns the options panel on the current manager. OnEsc then toggles it from active to
        // inactive.
        Engine.Set(Current<HH_GameManager>(), "optionPanel", options);
        Current<HH_GameManager>().OnEsc();
        Assert.False(options.activeSelf);
        SceneManager.LoadScene("Level");
        Engine.Step(0.1f);
        Current<HH_GameManager>().OnRestart();
        Engine.Step(0.1f);
        Assert.Equal("1 Level", Active());
        // The direct load of "Level" plus the restart make 2 loads.
        Assert.Equal(2, loads);
        Current<HH_GameManager>().OnMain();
        Engine.Step(0.1f);
        Assert.Equal("0 Main", Active());
    }

    [Fact]
    public void SceneManagerUnlocksLoadsSavedAndRestartsWithDelay()
    {
        Build<HH_SceneManager>("Intro", "Menu", "Level");
        Engine.Set(Current<HH_SceneManager>(), "defaultUnlockedSceneNum", 2);
        // The default unlock is written only once. The second call, with 1, is expected to leave
        // the saved 2, so LoadSavedScene opens index 2.
        Current<HH_SceneManager>().SetDefaultSceneAsUnlocked();
        Engine.Set(Current<HH_SceneManager>(), "defaultUnlockedSceneNum", 1);
        Current<HH_SceneManager>().SetDefaultSceneAsUnlocked();
        Current<HH_SceneManager>().LoadSavedScene();
        Engine.Step(0.1f);
        Assert.Equal("2 Level", Active());

        Current<HH_SceneManager>().LoadSceneWithName("Menu");
        Engine.Step(0.1f);
        // Unlocking from Menu writes its index 1, even though 2 was stored before.
        Current<HH_SceneManager>().UnlockThisScene();
        Assert.Equal(1, PlayerPrefs.GetInt("UnlockedSceneNum"));
        // The restart is still pending after three 0.25 s steps and happens on the fourth, which
        // takes the count from 2 to 3.
        Current<HH_SceneManager>().RestartScene(0.5f);
        Steps(3, 0.25f);
        Assert.Equal(2, loads);
        Engine.Step(0.25f);
        Assert.Equal(3, loads);
        Assert.Equal("1 Menu", Active());

        Current<HH_SceneManager>().LoadNextScene();
        Engine.Step(0.1f);
        Press(KeyCode.M, KeyCode.A, KeyCode.I, KeyCode.N);
        // From Level, typing M-A-I-N leads to Menu at index 1.
        Assert.Equal("1 Menu", Active());
        Current<HH_SceneManager>().QuitApplication();
        Assert.True(Engine.IsQuitRequested);
    }

    [Fact]
    public void ProgressManagerSavesTheSceneNameAndLoadsItBack()
    {
        Engine.Scenes("Castle", "Forest");
        var progress = Make<EM_ProgressManager>("saveSlotName", "DoSaveSlot");
        // The active scene's name, not its index, is stored under the slot key. Loading it back by
        // name opens "Forest" at index 1.
        progress.SaveCurrentScene();
        Assert.Equal("Castle", PlayerPrefs.GetString("DoSaveSlot"));
        progress.SaveScene("Forest");
        progress.LoadSavedScene();
        Engine.Step(0.1f);
        Assert.Equal("1 Forest", Active());
    }

    [Fact]
    public void PauseStopsTimeForRealSeconds()
    {
        // Time is frozen for one real second. With the time scale at 0, the wait cannot rely on
        // scaled time, and 1 returns only after the fourth 0.25 s step.
        Make<EM_TimeScaleManager>().PauseAndContinue(1f);
        Assert.Equal(0f, Time.timeScale);
        Steps(3, 0.25f);
        Assert.Equal(0f, Time.timeScale);
        Engine.Step(0.25f);
        Assert.Equal(1f, Time.timeScale);
    }

    [Fact]
    public void CursorFrameRateAndVSyncAreSet()
    {
        var cursor = Make<HH_CursorManager>();
        cursor.SetCursorVisible(false);
        cursor.SetCursorModeConfined();
        Assert.False(Cursor.visible);
        Assert.Equal(CursorLockMode.Confined, Cursor.lockState);
        cursor.SetCursorModeLocked();
        Assert.Equal(CursorLockMode.Locked, Cursor.lockState);
        // The target frame rate is applied as soon as the setter is made, and can be changed
        // later.
        var frameRate = Make<FrameRateSetter>("frameRate", 30);
        Assert.Equal(30, Application.targetFrameRate);
        frameRate.ChangeTargetFrameRate(60);
        Assert.Equal(60, Application.targetFrameRate);
        Make<TG_VSyncManager>();
        Engine.Step(0.1f);
        Assert.Equal(0, QualitySettings.vSyncCount);
    }

    [Fact]
    public void EconomyKeepsASavedBalanceAndAddsGains()
    {
        PlayerPrefs.SetFloat("Balance", 20f);
        Text display = New<Text>("Balance");
        // A saved balance of 20 is expected to win over defaultBalance 5. "Coin" adds 3 to give
        // 23, the unknown "Gem" changes nothing, and SetBalance overwrites.
        var wallet = Make<HH_EconomyManager>("balanceDisplay", display, "defaultBalance", 5f, "transactionInfo", new[] { new { transactionName = "Coin", amountToAdd = 3f } });
        Assert.Equal("20", display.text);
        wallet.AddBalance("Coin");
        wallet.AddBalance("Gem");
        Assert.Equal("23", display.text);
        wallet.SetBalance(1f);
        Assert.Equal("1", display.text);
    }

    [Fact]
    public void PlayerprefsManagerWritesDefaultsAndInvokesByValue()
    {
        string order = "";
        PlayerPrefs.SetInt("b", 1);
        var prefs = Make<HH_PlayerprefsManager>("playerprefsString", "name", "intItmes", new[]
        {
            new { key = "a", defaultValue = 1, methods = On(() => order += "a") },
            new { key = "b", defaultValue = 0, methods = On(() => order += "b") }
        });
        // Missing keys get their default written, so "a" becomes 1. The existing "b" keeps 1
        // despite its default of 0.
        Assert.Equal(1, PlayerPrefs.GetInt("a"));
        Assert.Equal(1, PlayerPrefs.GetInt("b"));
        // Trace: "a"=1 adds "a". "b" is set to 0, so IfValueZero adds "b" and IfAllValueOne adds
        // nothing. Setting "b" back to 1 then runs both keys' methods in order, giving "abab".
        prefs.InvokeIfValueOne("a");
        prefs.ChangeBoolValueZero("b");
        prefs.InvokeIfValueZero("a");
        prefs.InvokeIfValueZero("b");
        prefs.InvokeIfAllValueOne();
        prefs.ChangeBoolValueOne("b");
        prefs.InvokeIfAllValueOne();
        Assert.Equal("abab", order);

        prefs.ChangeStringValue("Kim");
        prefs.SetStringWithKeyAndValue("city;Seoul");
        Assert.Equal("Kim", PlayerPrefs.GetString("name"));
        Assert.Equal("Seoul", PlayerPrefs.GetString("city"));
        // A string without ';' has no value part, and indexing it throws.
        Assert.Throws<IndexOutOfRangeException>(() => prefs.SetStringWithKeyAndValue("city"));
    }

    [Fact]
    public void FirstRunDefaultsAreWrittenOnce()
    {
        var localization = Make<HH_LocalizationManager>("defaultLanguageFlag", 3);
        // The flag is written only when "LangFlag" is missing, so a later 5 survives a second
        // call.
        localization.SetLangAsDefaultFlag();
        Assert.Equal(3, PlayerPrefs.GetInt("LangFlag"));
        PlayerPrefs.SetInt("LangFlag", 5);
        localization.SetLangAsDefaultFlag();
        Assert.Equal(5, PlayerPrefs.GetInt("LangFlag"));

        Make<TEMP_PlayerPrefsSetterForMapSelector>();
        Make<TEMP_LangFlagInitializer>();
        // After one frame the first-run values are written. A second pair of initializers leaves
        // the existing "KO" and "EM_3_Lake" unchanged.
        Engine.Step(0.1f);
        Assert.Equal("EN", PlayerPrefs.GetString("gameLang"));
        Assert.Equal("EM_2_Candle", PlayerPrefs.GetString("DoSaveSlot"));
        Assert.Equal(1, PlayerPrefs.GetInt("isFirstTime"));

        PlayerPrefs.SetString("gameLang", "KO");
        PlayerPrefs.SetString("DoSaveSlot", "EM_3_Lake");
        Make<TEMP_LangFlagInitializer>();
        Make<TEMP_PlayerPrefsSetterForMapSelector>();
        Engine.Step(0.1f);
        Assert.Equal("KO", PlayerPrefs.GetString("gameLang"));
        Assert.Equal("EM_3_Lake", PlayerPrefs.GetString("DoSaveSlot"));
    }
}
