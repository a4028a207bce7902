/*
 * Drives the menu scenes. Start sets up ads and, in scene 1, shows the load-game button only when
 * the stored lgo flag is 1. Play writes default settings until Settings has been opened, then
 * loads scene 1. NewGame draws five lesson codes and resets the saved round state, after which
 * FixedUpdate shows the loading view and, while lessonsIsRandom is set, stores L1..L5 and fills
 * the slider. LoadGame restores a saved session through SaveManager and SaveGame.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;
using System;

public class Menu : MonoBehaviour
{
    public System.Random random = new System.Random();
    public string[] lessons = { "Menu", "Games", "Settings", "Biology", "Geography", "History", "Mathematics", "Physics" };
    public int L1;
    public int L2;
    public int L3;
    public int L4;
    public int L5;
    public int randomLesson;
    public Slider slider;
    public bool loadingTrue;
    public GameObject loadingObj;
    public GameObject menuObj;
    public GameObject WahtPlay;
    public bool lessonsIsRandom;
    public GameObject loadGame;
    public int wis;
    /// <summary>
    /// PlayerPrefs.GetInt returns 0 for a missing key, so 0 means Settings has never been opened.
    /// </summary>
    public int settingsActive;

    public void Start()
    {
        if (Advertisement.isSupported)
        {
            Advertisement.Initialize("YOUR_GAME_ID", false);
        }
        else
        {
            print("");
        }
        settingsActive = PlayerPrefs.GetInt("settingsActive");
        wis = SceneManager.GetActiveScene().buildIndex;
        if (wis == 1) { GetComponent<SaveManager>().lgo = PlayerPrefs.GetInt("lgo"); }
        if(wis == 1 && GetComponent<SaveManager>().lgo == 0)
        {
            loadGame.SetActive(false);
        }
        if (wis == 1 && GetComponent<SaveManager>().lgo == 1)
        {
            loadGame.SetActive(true);
        }
        Advertisement.Banner.Show();
    }

    /// <summary>
    /// Until Settings has been opened, every Play overwrites nick and sets toggle to 1, which Game
    /// shows as snow.
    /// </summary>
    public void Play()
    {
        if (settingsActive == 0)
        {
            GetComponent<SaveSettings>().nick = "Игрок";
            GetComponent<SaveSettings>().toggle = 1;
            PlayerPrefs.SetString("nick", GetComponent<SaveSettings>().nick);
            PlayerPrefs.SetInt("toggle", GetComponent<SaveSettings>().toggle);
        }
        Application.LoadLevel(1);
    }

    public void Settings()
    {
        settingsActive = 1;
        PlayerPrefs.SetInt("settingsActive", settingsActive);
        Application.LoadLevel(2);
    }

    public void Quit()
    {
        Application.Quit();
    }

    public void RandomLessons()
    {
        // Next(3, lessons.Length) gives 3..7, skipping Menu, Games and Settings; repeats are
        // allowed.
        L1 = random.Next(3, lessons.Length);
        L2 = random.Next(3, lessons.Length);
        L3 = random.Next(3, lessons.Length);
        L4 = random.Next(3, lessons.Length);
        L5 = random.Next(3, lessons.Length);
    }

    /// <summary>
    /// lgo = 1 makes the load button show on the next Start in scene 1; saveGame starts again at
    /// -1.
    /// </summary>
    public void NewGame()
    {
        loadingTrue = true;
        RandomLessons();
        GetComponent<SaveManager>().lgo = 1;
        GetComponent<SaveManager>().TimerS = 90;
        PlayerPrefs.SetFloat("TimerS", GetComponent<SaveManager>().TimerS);
        PlayerPrefs.SetInt("lgo", GetComponent<SaveManager>().lgo);
        GetComponent<SaveManager>().saveGame = -1;
        GetComponent<SaveGame>().saveLessons = true;
        Advertisement.Banner.Hide();
    }

    public void LoadGame()
    {
        // saveGame is handed to SaveGame before startGame and GameManager are called.
        GetComponent<SaveManager>().saveGame = PlayerPrefs.GetInt("saveGame");
        GetComponent<SaveGame>().startTimer1 = true;
        GetComponent<SaveGame>().saveGame1 = GetComponent<SaveManager>().saveGame;
        GetComponent<SaveManager>().LoadGameValue();
        L1 = PlayerPrefs.GetInt("L1");
        L2 = PlayerPrefs.GetInt("L2");
        L3 = PlayerPrefs.GetInt("L3");
        L4 = PlayerPrefs.GetInt("L4");
        L5 = PlayerPrefs.GetInt("L5");
        GetComponent<SaveGame>().startGame();
        GetComponent<SaveGame>().GameManager();
        menuObj.SetActive(false);
        Advertisement.Banner.Hide();
    }

    public void Exit()
    {
        Application.LoadLevel(0);
    }

    public void FixedUpdate()
    {
        if (loadingTrue == true)
        {
            loadingObj.SetActive(true);
            menuObj.SetActive(false);
        }
        if (lessonsIsRandom == true)
        {
            PlayerPrefs.SetInt("L1", L1);
            PlayerPrefs.SetInt("L2", L2);
            PlayerPrefs.SetInt("L3", L3);
            PlayerPrefs.SetInt("L4", L4);
            PlayerPrefs.SetInt("L5", L5);
            // At 0.05 per fixed step a 0..1 slider fills in 20 steps; the lesson keys are
            // rewritten on every step.
            slider.value += 0.05f;
        }
    }

    public void HowPlay()
    {
        WahtPlay.SetActive(!WahtPlay.activeSelf);
    }
}
