// Plays the engine's part for the game scripts: creates the objects of each scene, sets their
// fields as the inspector would, calls Start, Update and OnMouseDown, and presses the buttons.
using System;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

// 1. Menu buttons.
LoadScene menu = new GameObject().AddComponent<LoadScene>();
menu.LoadMenu();
menu.LoadCollection();
menu.LoadKvka();
menu.loadMelting();
menu.LoadGame();

// 2. Clicking the sprite: each full cycle of textures scores a point.
GameObject sprite = new GameObject();
SpriteRenderer spriteRenderer = sprite.AddComponent<SpriteRenderer>();
ChangeTextureOnClick clicker = sprite.AddComponent<ChangeTextureOnClick>();
clicker.textures = new[] { new Texture2D(64, 64), new Texture2D(64, 64), new Texture2D(64, 64) };
ScoreCounter score = new GameObject().AddComponent<ScoreCounter>();
score.scoreText = score.gameObject.AddComponent<Text>();
sprite.SendMessage("Start");
score.gameObject.SendMessage("Start");
for (int click = 1; click <= 6; click++)
{
    sprite.SendMessage("OnMouseDown");
    Console.WriteLine("Click " + click + ": texture " + Array.IndexOf(clicker.textures, spriteRenderer.sprite.texture)
        + ", score " + score.scoreText.text);
}

// 3. The score: loaded at Start in a new scene, saved at every change, never below 0.
menu.LoadGame();
score = new GameObject().AddComponent<ScoreCounter>();
score.scoreText = score.gameObject.AddComponent<Text>();
score.gameObject.SendMessage("Start");
Console.WriteLine("Score at Start: " + score.scoreText.text);
score.AddScore(3);
Console.WriteLine("After AddScore(3): " + score.scoreText.text + ", saved " + PlayerPrefs.GetInt("PlayerScore", 0));
score.SubtractScore(10);
Console.WriteLine("After SubtractScore(10): " + score.scoreText.text + ", saved " + PlayerPrefs.GetInt("PlayerScore", 0));
score.AddScore(1);

// 4. The random panel: spends a point to show one panel, and nothing without points.
RandomPanelButton panelButton = new GameObject().AddComponent<RandomPanelButton>();
panelButton.panels = new[] { new GameObject(), new GameObject(), new GameObject() };
for (int press = 1; press <= 2; press++)
{
    panelButton.TryShowRandomPanel();
    Console.WriteLine("Press " + press + ": points " + PlayerPrefs.GetInt("PlayerScore", 0) + ", panels active "
        + string.Join(" ", Array.ConvertAll(panelButton.panels, panel => panel.activeSelf)));
}

// 5. Money.
PanelMoney money = new GameObject().AddComponent<PanelMoney>();
money.moneyText = money.gameObject.AddComponent<TMP_Text>();
money.gameObject.SendMessage("Start");
Console.WriteLine(money.moneyText.text);
money.AddMoneyFromPanel();
money.AddMoneyFromPanel();
Console.WriteLine(money.moneyText.text);

// 6. The melting bar, one second a frame.
menu.loadMelting();
MetalMeltingProgress melting = new GameObject().AddComponent<MetalMeltingProgress>();
melting.progressBarFill = melting.gameObject.AddComponent<Image>();
melting.meltTime = 3f;
Time.deltaTime = 1f;
melting.StartMelting();
for (int frame = 1; frame <= 4; frame++)
{
    melting.gameObject.SendMessage("Update");
    Console.WriteLine("Melting frame " + frame + ": fill " + melting.progressBarFill.rectTransform.anchorMax.x
        + ", complete " + melting.IsMeltingComplete());
}
melting.StartMelting();
melting.gameObject.SendMessage("Update");
melting.StopMelting();
melting.gameObject.SendMessage("Update");
Console.WriteLine("Stopped: fill " + melting.progressBarFill.rectTransform.anchorMax.x + ", complete " + melting.IsMeltingComplete());

// 7. The simple bar runs from scene start; StartProgress replays it.
ProgressBarSimple bar = new GameObject().AddComponent<ProgressBarSimple>();
bar.fillImage = bar.gameObject.AddComponent<Image>();
bar.totalTime = 2f;
for (int frame = 1; frame <= 3; frame++)
{
    bar.gameObject.SendMessage("Update");
    Console.WriteLine("Bar frame " + frame + ": fill " + bar.fillImage.fillAmount);
}
bar.StartProgress();
bar.gameObject.SendMessage("Update");
Console.WriteLine("Replayed: fill " + bar.fillImage.fillAmount);

// 8. Text carried from one scene to the next.
TMP_Text label = new GameObject().AddComponent<TMP_Text>();
label.text = "Kept by TextKeeper";
new GameObject().AddComponent<TextKeeper>().SaveText(label);
Console.WriteLine("TextKeeper holds: " + TextKeeper.savedText);
SaveSceneText saver = new GameObject().AddComponent<SaveSceneText>();
saver.textToCopy = label;
label.text = "Carried to scene 1";
saver.SaveAndLoadNextScene();
LoadTextOnStart loader = new GameObject().AddComponent<LoadTextOnStart>();
loader.displayText = loader.gameObject.AddComponent<TMP_Text>();
loader.gameObject.SendMessage("Start");
Console.WriteLine("Scene " + SceneManager.loadedBuildIndex + " shows: " + loader.displayText.text);

// 9. Quit.
new GameObject().AddComponent<LeaveGame>().QuitGame();
Console.WriteLine("Quit asked for: " + Application.quitRequested);
