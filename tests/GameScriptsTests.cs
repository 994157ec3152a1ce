/*
 * Tests play the engine's part for the game scripts: they create objects, set fields as the
 * inspector would, send Start, Update and OnMouseDown, and check what the scripts leave in the
 * label texts, PlayerPrefs, panel states, bar fills and the loaded build index. The engine's state
 * is static and shared by every test, so each test sets the values it reads, such as the saved
 * score or Time.deltaTime.
 */
using System;
using System.IO;
using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

// The engine's state is static: all tests stay in one class, which xunit runs one test at a time.
public class GameScriptsTests
{
    /// <summary>
    /// xunit makes a new instance for every test, so this runs before each one; clearing the scene
    /// means FindObjectOfType sees only this test's objects, while PlayerPrefs, Time.deltaTime and
    /// TextKeeper.savedText keep their old values.
    /// </summary>
    public GameScriptsTests()
    {
        SceneManager.LoadScene(0);
    }

    static T Add<T>() where T : Component, new() => new GameObject().AddComponent<T>();

    static ScoreCounter StartedScore(int saved)
    {
        // The saved score is set before Start, because the test at 430 expects Start to show the
        // saved value.
        PlayerPrefs.SetInt("PlayerScore", saved);
        ScoreCounter score = Add<ScoreCounter>();
        score.scoreText = score.gameObject.AddComponent<Text>();
        score.gameObject.SendMessage("Start");
        return score;
    }

    static ChangeTextureOnClick StartedClicker(int textureCount)
    {
        GameObject sprite = new GameObject();
        sprite.AddComponent<SpriteRenderer>();
        ChangeTextureOnClick clicker = sprite.AddComponent<ChangeTextureOnClick>();
        // The textures are blank and told apart only by reference, which is how Array.IndexOf
        // finds them.
        clicker.textures = Enumerable.Range(0, textureCount).Select(i => new Texture2D(8, 8)).ToArray();
        sprite.SendMessage("Start");
        return clicker;
    }

    [Fact]
    public void ClicksCycleTexturesAndEachFullCycleScoresAPoint()
    {
        ScoreCounter score = StartedScore(0);
        ChangeTextureOnClick clicker = StartedClicker(3);
        string[] seen = Enumerable.Range(0, 3).Select(i =>
        {
            clicker.gameObject.SendMessage("OnMouseDown");
            return Array.IndexOf(clicker.textures, clicker.GetComponent<SpriteRenderer>().sprite.texture) + ":" + score.scoreText.text;
        }).ToArray();
        // Three clicks on three textures go 0→1→2→0, and only the wrap back to 0 raises the score
        // from 0 to 1.
        Assert.Equal(new[] { "1:0", "2:0", "0:1" }, seen);
    }

    [Fact]
    public void ClickWrapWithoutScoreCounterLogsAnErrorAndEmptyTexturesIgnoreClicks()
    {
        // Debug.LogError writes to Console.Error, so the error stream is captured and restored in
        // finally even if the click throws.
        StringWriter errors = new StringWriter();
        TextWriter console = Console.Error;
        Console.SetError(errors);
        try
        {
            // With one texture the first click already wraps, and the cleared scene holds no
            // ScoreCounter to score the point.
            StartedClicker(1).gameObject.SendMessage("OnMouseDown");
        }
        finally
        {
            Console.SetError(console);
        }
        Assert.Contains("ScoreCounter", errors.ToString());

        ChangeTextureOnClick empty = StartedClicker(0);
        empty.gameObject.SendMessage("OnMouseDown");
        // With no textures, the sprite is never set.
        Assert.Null(empty.GetComponent<SpriteRenderer>().sprite);
    }

    [Fact]
    public void ScoreShowsTheSavedValueAndSavesEachChange()
    {
        ScoreCounter score = StartedScore(4);
        Assert.Equal("4", score.scoreText.text);
        score.AddScore(2);
        Assert.Equal(6, PlayerPrefs.GetInt("PlayerScore", 0));
        score.SubtractScore(10);
        Assert.Equal("0", score.scoreText.text);
        // The default of -1 tells a saved 0 apart from a missing key.
        Assert.Equal(0, PlayerPrefs.GetInt("PlayerScore", -1));
    }

    [Fact]
    public void RandomPanelSpendsAPointToShowOnePanelAndNeedsAPoint()
    {
        RandomPanelButton button = Add<RandomPanelButton>();
        button.panels = new[] { new GameObject(), new GameObject(), new GameObject() };
        PlayerPrefs.SetInt("PlayerScore", 0);
        button.TryShowRandomPanel();
        Assert.Equal(0, PlayerPrefs.GetInt("PlayerScore", -1));
        // Panels start active, so with no points none of them is switched off.
        Assert.All(button.panels, panel => Assert.True(panel.activeSelf));

        PlayerPrefs.SetInt("PlayerScore", 2);
        button.TryShowRandomPanel();
        Assert.Equal(1, PlayerPrefs.GetInt("PlayerScore", 0));
        // Spending one of two points leaves exactly one panel active.
        Assert.Single(button.panels, panel => panel.activeSelf);

        ScoreCounter score = StartedScore(1);
        button.TryShowRandomPanel();
        score.AddScore(1);
        // The spend has to reach the live counter: if the counter still held 1, AddScore(1) would
        // save 2 instead of 1.
        Assert.Equal(1, PlayerPrefs.GetInt("PlayerScore", 0));
    }

    [Fact]
    public void MoneyStartsAtZeroAndCountsEvenWithoutALabel()
    {
        PanelMoney money = Add<PanelMoney>();
        money.moneyAmount = 5;
        money.gameObject.SendMessage("Start");
        // Start and AddMoneyFromPanel run while moneyText is still null, and the test expects
        // neither to throw.
        money.AddMoneyFromPanel();
        money.moneyText = money.gameObject.AddComponent<TMP_Text>();
        money.gameObject.SendMessage("Start");
        Assert.Equal("Money: 0", money.moneyText.text);
        money.AddMoneyFromPanel();
        Assert.Equal("Money: 10", money.moneyText.text);
    }

    [Fact]
    public void MeltingFollowsTimeStopsAtOneAndCanBeStopped()
    {
        MetalMeltingProgress melting = Add<MetalMeltingProgress>();
        melting.progressBarFill = melting.gameObject.AddComponent<Image>();
        melting.meltTime = 3f;
        Time.deltaTime = 2f;
        melting.StartMelting();
        melting.gameObject.SendMessage("Update");
        melting.StopMelting();
        melting.gameObject.SendMessage("Update");
        // With deltaTime 2 and meltTime 3, one frame fills 2/3, and the frame after StopMelting
        // adds nothing.
        Assert.Equal(2f / 3f, melting.progressBarFill.rectTransform.anchorMax.x);
        Assert.False(melting.IsMeltingComplete());

        melting.StartMelting();
        melting.gameObject.SendMessage("Update");
        melting.gameObject.SendMessage("Update");
        // Two more frames of 2 seconds would pass 1, so the fill is expected to be clamped at 1.
        Assert.Equal(1f, melting.progressBarFill.rectTransform.anchorMax.x);
        Assert.True(melting.IsMeltingComplete());
    }

    [Fact]
    public void SimpleBarFollowsTimeStopsAtOneAndStartsOver()
    {
        ProgressBarSimple bar = Add<ProgressBarSimple>();
        bar.fillImage = bar.gameObject.AddComponent<Image>();
        bar.totalTime = 3f;
        Time.deltaTime = 2f;
        bar.gameObject.SendMessage("Update");
        Assert.Equal(2f / 3f, bar.fillImage.fillAmount);
        bar.gameObject.SendMessage("Update");
        // The second frame reaches 4/3, which is clamped to 1.
        Assert.Equal(1f, bar.fillImage.fillAmount);
        bar.StartProgress();
        bar.gameObject.SendMessage("Update");
        // StartProgress resets the bar to zero, so one frame gives 2/3 again.
        Assert.Equal(2f / 3f, bar.fillImage.fillAmount);
    }

    [Fact]
    public void TextSavedBeforeTheLoadIsShownInTheNextScene()
    {
        TMP_Text label = Add<TMP_Text>();
        label.text = "kept";
        Add<TextKeeper>().SaveText(label);
        Assert.Equal("kept", TextKeeper.savedText);
        label.text = "carried";
        SaveSceneText saver = Add<SaveSceneText>();
        saver.textToCopy = label;
        saver.SaveAndLoadNextScene();
        // The scene load clears the objects, but the static TextKeeper.savedText stays.
        Assert.Equal(1, SceneManager.loadedBuildIndex);
        LoadTextOnStart loader = Add<LoadTextOnStart>();
        loader.displayText = loader.gameObject.AddComponent<TMP_Text>();
        loader.gameObject.SendMessage("Start");
        // The loader shows "carried", the text at the moment of saving, not the earlier "kept".
        Assert.Equal("carried", loader.displayText.text);
    }

    [Fact]
    public void MenuButtonsLoadTheirBuildIndices()
    {
        LoadScene menu = Add<LoadScene>();
        Action[] buttons = { menu.LoadMenu, menu.LoadGame, menu.LoadCollection, menu.LoadKvka, menu.loadMelting };
        for (int index = 0; index < buttons.Length; index++)
        {
            // Setting -1 first means a button that loads nothing fails the assert instead of
            // passing on an old index; the array order gives each button's expected index.
            SceneManager.LoadScene(-1);
            buttons[index]();
            Assert.Equal(index, SceneManager.loadedBuildIndex);
        }
    }

    [Fact]
    public void QuitAsksTheApplicationToQuit()
    {
        Add<LeaveGame>().QuitGame();
        // quitRequested is never reset, so once set it stays true for the rest of the run.
        Assert.True(Application.quitRequested);
    }
}
