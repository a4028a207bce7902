/*
 * Runs one 90-second lesson round. FixedUpdate counts a timer down, and at each of eight marks
 * from 80 down to 10 it calls QuestionStart. It then holds the timer at that mark until
 * scriptReload clears the stop flags. randomsPlayers fills Q1..Q8 with the seat for each question,
 * and FixedUpdate copies the next one into playerRandom while a mark is held. QuestionStart uses
 * that seat to start the main player's question or a scripted answer on another seat. Below 0.1
 * the round ends, and doNotTrueAnswer picks the win, five-lessons or lose panel.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;
using System;


public class Game : MonoBehaviour
{
    /// <summary>
    /// Shared generator for the seat draws in randomsPlayers and the scripted answer rolls in
    /// QuestionStart.
    /// </summary>
    public System.Random random = new System.Random();
    /// <summary>
    /// Seconds left in the round; FixedUpdate counts it down from 90 and pins it at 80, 70, ... 10
    /// while a question is held.
    /// </summary>
    public float Timer = 90f;
    public Text timerText;

    /// <summary>
    /// Only the length and index ranges of this array are used: indices 0 to 6 count as the main
    /// player and 7 to 12 select seats S_01 to S_06 in QuestionStart, so a uniform draw lands on
    /// the main player 7 times in 13.
    /// </summary>
    public string[] playersRandom = { "mainPlayer_0", "mainPlayer_1", "mainPlayer_2", "mainPlayer_3", "mainPlayer_4", "mainPlayer_5", "mainPlayer_6", "player_1", "player_2", "player_3", "player_4", "player_5", "player_6" };
    /// <summary>
    /// Set once the round reaches zero; while true, Pause does nothing.
    /// </summary>
    public bool question;
    /// <summary>
    /// Wrong answers in this round; at the end 2 or fewer wins and 3 or more loses.
    /// </summary>
    public int doNotTrueAnswer;
    public GameObject winPanel;
    public GameObject losePanel;
    public GameObject pauseButton;
    public GameObject onGameButton;
    public GameObject pausePanel;
    public Text infoText_0;
    public Text infoText_1;

    private GameObject mainPlayer;
    private GameObject player_1;
    private GameObject player_2;
    private GameObject player_3;
    private GameObject player_4;
    private GameObject player_5;
    private GameObject player_6;

    /// <summary>
    /// One flag per question mark (80, 70, ... 10): set when that question fires, and while set
    /// FixedUpdate keeps resetting Timer to the mark, so the countdown stays frozen until
    /// scriptReload clears them.
    /// </summary>
    public bool timerStop1;
    public bool timerStop2;
    public bool timerStop3;
    public bool timerStop4;
    public bool timerStop5;
    public bool timerStop6;
    public bool timerStop7;
    public bool timerStop8;

    /// <summary>
    /// Seat index for the next QuestionStart call; starts as Q1 and is advanced to Q2..Q8 while
    /// each mark is held.
    /// </summary>
    public int playerRandom;
    /// <summary>
    /// Seat indices for the eight questions, 0 to 12 in playersRandom terms; Q1 is always 0.
    /// </summary>
    public int Q1;
    public int Q2;
    public int Q3;
    public int Q4;
    public int Q5;
    public int Q6;
    public int Q7;
    public int Q8;
    /// <summary>
    /// How many of Q2..Q8 fall on the main player; randomsPlayers redraws until this is exactly 3.
    /// </summary>
    public int questionOnMainPlayer;
    /// <summary>
    /// Only its Length (4) is used, as the range of the first answer roll in QuestionStart.
    /// </summary>
    public string[] randomAnswer = { "answer_0", "answer_1", "answer_2", "answer_4" };
    /// <summary>
    /// Only its Length (4) is used, for the second roll that picks answer 1 to 4 evenly.
    /// </summary>
    public string[] randomAnswerG = { "0", "1", "2", "3" };

    public GameObject fiveLessons;
    public GameObject snow;
    /// <summary>
    /// Plan lines built by planLessons; each keeps its previous text when its SaveManager code is
    /// outside 3..7.
    /// </summary>
    public string l1;
    public string l2;
    public string l3;
    public string l4;
    public string l5;
    public GameObject plan;
    public Text planLes;

    /// <summary>
    /// Seat objects are looked up by name once, so they must exist in the scene when Start runs.
    /// Seats are drawn here so that playerRandom = Q1, the main player, is ready for the mark at
    /// 80.
    /// </summary>
    public void Start()
    {
        mainPlayer = GameObject.Find("S_00");
        player_1 = GameObject.Find("S_01");
        player_2 = GameObject.Find("S_02");
        player_3 = GameObject.Find("S_03");
        player_4 = GameObject.Find("S_04");
        player_5 = GameObject.Find("S_05");
        player_6 = GameObject.Find("S_06");

        if (Advertisement.isSupported)
        {
            Advertisement.Initialize("YOUR_GAME_ID", false);
        }
        else 
        {
            print("");
        }
        randomsPlayers();
        playerRandom = Q1;
    }

    public void FixedUpdate()
    {
        // Uses the fixed step, so the countdown follows physics time and halts while
        // Time.timeScale is 0 during a pause.
        Timer -= Time.fixedDeltaTime;

        // The trigger window is only 0.02 wide around each mark, so a question fires only when one
        // fixed step lands inside it; the flag keeps it from firing twice.
        if (Timer < 80.01f && Timer > 79.99f && timerStop1 == false)
        {
            QuestionStart();
            timerStop1 = true;
        }
        // While the flag is set the timer is forced back to 80 every step, so it does not move
        // until scriptReload; meanwhile playerRandom becomes Q2 for the question at 70.
        if (timerStop1 == true)
        {
            Timer = 80.00f;
            playerRandom = Q2;
        }

        // The blocks run in order, so with several flags set the last one wins: with flags 1 and 2
        // set, Timer is put to 80, then to 70, and playerRandom ends as Q3.
        if (Timer < 70.01f && Timer > 69.99f && timerStop2 == false)
        {
            QuestionStart();
            timerStop2 = true;
        }
        if (timerStop2 == true)
        {
            Timer = 70.00f;
            playerRandom = Q3;
        }

        if (Timer < 60.01f && Timer > 59.99f && timerStop3 == false)
        {
            QuestionStart();
            timerStop3 = true;
        }
        if (timerStop3 == true)
        {
            Timer = 60.00f;
            playerRandom = Q4;
        }

        if (Timer < 50.01f && Timer > 49.99f && timerStop4 == false)
        {
            QuestionStart();
            timerStop4 = true;
        }
        if (timerStop4 == true)
        {
            Timer = 50.00f;
            playerRandom = Q5;
        }

        if (Timer < 40.01f && Timer > 39.99f && timerStop5 == false)
        {
            QuestionStart();
            timerStop5 = true;
        }
        if (timerStop5 == true)
        {
            Timer = 40.00f;
            playerRandom = Q6;
        }

        if (Timer < 30.01f && Timer > 29.99f && timerStop6 == false)
        {
            QuestionStart();
            timerStop6 = true;
        }
        if (timerStop6 == true)
        {
            Timer = 30.00f;
            playerRandom = Q7;
        }

        if (Timer < 20.01f && Timer > 19.99f && timerStop7 == false)
        {
            QuestionStart();
            timerStop7 = true;
        }
        if (timerStop7 == true)
        {
            Timer = 20.00f;
            playerRandom = Q8;
        }

        if (Timer < 10.01f && Timer > 9.99f && timerStop8 == false)
        {
            QuestionStart();
            timerStop8 = true;
        }
        // No next seat is set here, since no mark follows 10.
        if (timerStop8 == true)
        {
            Timer = 10.00f;
        }

        // Adds one to SaveManager.saveGame on a step that lands between 0.11 and 0.13, before the
        // end block below pins the timer at 0.
        if (Timer < 0.13f && Timer > 0.11f)
        {
            GetComponent<SaveManager>().saveGame += 1;
        }

        // Once below 0.1 the timer is set to 0, so this block runs again on every later step and
        // keeps reactivating the result panel; question = true also blocks Pause. Example: 2 wrong
        // answers with endGame false shows winPanel with the count, endGame true shows fiveLessons
        // instead, and 3 wrong shows losePanel.
        if (Timer < 0.10f)
        {
            Timer = 0;
            question = true;
            if (doNotTrueAnswer <= 2)
            {
                if (GetComponent<SaveManager>().endGame == false)
                {
                    winPanel.SetActive(true);
                    infoText_0.text = "Вы выжили на этом уроке! Количество не верных ответов: " + doNotTrueAnswer;
                }
                if (GetComponent<SaveManager>().endGame == true)
                {
                    fiveLessons.SetActive(true);
                }
            }
            if (doNotTrueAnswer >= 3)
            {
                losePanel.SetActive(true);
                infoText_1.text = "Вы проиграли! Количество не верных ответов: " + doNotTrueAnswer;
            }
        }

        // % 90 changes only a value of 90 or more; f0 rounds to whole seconds, so 79.6 shows as
        // 80.
        timerText.text = (Timer % 90).ToString("f0");

        // Snow follows the SaveSettings toggle every step; values other than 0 and 1 leave it as
        // it is.
        if (GetComponent<SaveSettings>().toggle == 0)
        {
            snow.SetActive(false);
        }
        if (GetComponent<SaveSettings>().toggle == 1)
        {
            snow.SetActive(true);
        }
    }

    /// <summary>
    /// Q1 is fixed at 0, so the first question always goes to the main player. Q2..Q8 are drawn
    /// from 0..12, and each one in 0..6 is counted. Unless exactly 3 are, the count is reset and
    /// the method calls itself to draw all seven again, so the main player gets 4 of the 8
    /// questions. Example: 3, 9, 0, 12, 7, 11, 5 gives 3 hits and is kept.
    /// </summary>
    public void randomsPlayers()
    {
        Q1 = 0;
        Q2 = random.Next(0, playersRandom.Length);
        Q3 = random.Next(0, playersRandom.Length);
        Q4 = random.Next(0, playersRandom.Length);
        Q5 = random.Next(0, playersRandom.Length);
        Q6 = random.Next(0, playersRandom.Length);
        Q7 = random.Next(0, playersRandom.Length);
        Q8 = random.Next(0, playersRandom.Length);
        if (Q2 == 0 || Q2 == 1 || Q2 == 2 || Q2 == 3 || Q2 == 4 || Q2 == 5 || Q2 == 6) { questionOnMainPlayer++; }
        if (Q3 == 0 || Q3 == 1 || Q3 == 2 || Q3 == 3 || Q3 == 4 || Q3 == 5 || Q3 == 6) { questionOnMainPlayer++; }
        if (Q4 == 0 || Q4 == 1 || Q4 == 2 || Q4 == 3 || Q4 == 4 || Q4 == 5 || Q4 == 6) { questionOnMainPlayer++; }
        if (Q5 == 0 || Q5 == 1 || Q5 == 2 || Q5 == 3 || Q5 == 4 || Q5 == 5 || Q5 == 6) { questionOnMainPlayer++; }
        if (Q6 == 0 || Q6 == 1 || Q6 == 2 || Q6 == 3 || Q6 == 4 || Q6 == 5 || Q6 == 6) { questionOnMainPlayer++; }
        if (Q7 == 0 || Q7 == 1 || Q7 == 2 || Q7 == 3 || Q7 == 4 || Q7 == 5 || Q7 == 6) { questionOnMainPlayer++; }
        if (Q8 == 0 || Q8 == 1 || Q8 == 2 || Q8 == 3 || Q8 == 4 || Q8 == 5 || Q8 == 6) { questionOnMainPlayer++; }
        if (questionOnMainPlayer != 3)
        {
            questionOnMainPlayer = 0;
            randomsPlayers();
        }
    }

    public void QuestionStart()
    {
        // Any index 0 to 6 starts the main player's question timer; no scripted answer is set for
        // it.
        if (playerRandom == 0 || playerRandom == 1 || playerRandom == 2 || playerRandom == 3 || playerRandom == 4 || playerRandom == 5 || playerRandom == 6)
        {
            mainPlayer.GetComponent<S_00>().StartTimer = true;
        }
        // Seats 1 and 5 (indices 7 and 11) get answerPlayer 1 to 4 with equal chance, one more
        // than the roll.
        if (playerRandom == 7)
        {
            int startTimer_1_otvet = random.Next(0, randomAnswer.Length);
            if (startTimer_1_otvet == 0)
            {
                player_1.GetComponent<S_01>().StartTimer = true;
                player_1.GetComponent<S_01>().answerPlayer = 1;
            }
            if (startTimer_1_otvet == 1)
            {
                player_1.GetComponent<S_01>().StartTimer = true;
                player_1.GetComponent<S_01>().answerPlayer = 2;
            }
            if (startTimer_1_otvet == 2)
            {
                player_1.GetComponent<S_01>().StartTimer = true;
                player_1.GetComponent<S_01>().answerPlayer = 3;
            }
            if (startTimer_1_otvet == 3)
            {
                player_1.GetComponent<S_01>().StartTimer = true;
                player_1.GetComponent<S_01>().answerPlayer = 4;
            }
        }
        // Seats 2 and 3 (indices 8 and 9): rolls 0 to 2 give answerPlayer 1, and roll 3 draws
        // again evenly over 1 to 4. So 1 comes out with chance 13/16, and 2, 3 and 4 each with
        // 1/16. Value 1 is the one Questions.answersButton gives the main player for a pick
        // matching answers[0].
        if (playerRandom == 8)
        {
            int startTimer_2_otvet = random.Next(0, randomAnswer.Length);
            if (startTimer_2_otvet == 0)
            {
                player_2.GetComponent<S_02>().StartTimer = true;
                player_2.GetComponent<S_02>().answerPlayer = 1;
            }
            if (startTimer_2_otvet == 1)
            {
                player_2.GetComponent<S_02>().StartTimer = true;
                player_2.GetComponent<S_02>().answerPlayer = 1;
            }
            if (startTimer_2_otvet == 2)
            {
                player_2.GetComponent<S_02>().StartTimer = true;
                player_2.GetComponent<S_02>().answerPlayer = 1;
            }
            if (startTimer_2_otvet == 3)
            {
                int startTimer_2_otvetG = random.Next(0, randomAnswerG.Length);
                player_2.GetComponent<S_02>().StartTimer = true;
                if (startTimer_2_otvetG == 0)
                {
                    player_2.GetComponent<S_02>().answerPlayer = 1;
                }
                if (startTimer_2_otvetG == 1)
                {
                    player_2.GetComponent<S_02>().answerPlayer = 2;
                }
                if (startTimer_2_otvetG == 2)
                {
                    player_2.GetComponent<S_02>().answerPlayer = 3;
                }
                if (startTimer_2_otvetG == 3)
                {
                    player_2.GetComponent<S_02>().answerPlayer = 4;
                }
            }
        }
        if (playerRandom == 9)
        {
            int startTimer_3_otvet = random.Next(0, randomAnswer.Length);
            if (startTimer_3_otvet == 0)
            {
                player_3.GetComponent<S_03>().StartTimer = true;
                player_3.GetComponent<S_03>().answerPlayer = 1;
            }
            if (startTimer_3_otvet == 1)
            {
                player_3.GetComponent<S_03>().StartTimer = true;
                player_3.GetComponent<S_03>().answerPlayer = 1;
            }
            if (startTimer_3_otvet == 2)
            {
                player_3.GetComponent<S_03>().StartTimer = true;
                player_3.GetComponent<S_03>().answerPlayer = 1;
            }
            if (startTimer_3_otvet == 3)
            {
                int startTimer_3_otvetG = random.Next(0, randomAnswerG.Length);
                player_3.GetComponent<S_03>().StartTimer = true;
                if (startTimer_3_otvetG == 0)
                {
                    player_3.GetComponent<S_03>().answerPlayer = 1;
                }
                if (startTimer_3_otvetG == 1)
                {
                    player_3.GetComponent<S_03>().answerPlayer = 2;
                }
                if (startTimer_3_otvetG == 2)
                {
                    player_3.GetComponent<S_03>().answerPlayer = 3;
                }
                if (startTimer_3_otvetG == 3)
                {
                    player_3.GetComponent<S_03>().answerPlayer = 4;
                }
            }
        }
        // Seats 4 and 6 (indices 10 and 12) mirror this: roll 0 draws again evenly over 1 to 4,
        // while rolls 1 to 3 give 2 to 4, so 1 has chance 1/16 and each of 2, 3, 4 has 5/16.
        if (playerRandom == 10)
        {
            int startTimer_4_otvet = random.Next(0, randomAnswer.Length);
            if (startTimer_4_otvet == 0)
            {
                int startTimer_4_otvetG = random.Next(0, randomAnswerG.Length);
                player_4.GetComponent<S_04>().StartTimer = true;
                if (startTimer_4_otvetG == 0)
                {
                    player_4.GetComponent<S_04>().answerPlayer = 1;
                }
                if (startTimer_4_otvetG == 1)
                {
                    player_4.GetComponent<S_04>().answerPlayer = 2;
                }
                if (startTimer_4_otvetG == 2)
                {
                    player_4.GetComponent<S_04>().answerPlayer = 3;
                }
                if (startTimer_4_otvetG == 3)
                {
                    player_4.GetComponent<S_04>().answerPlayer = 4;
                }
            }
            if (startTimer_4_otvet == 1)
            {
                player_4.GetComponent<S_04>().StartTimer = true;
                player_4.GetComponent<S_04>().answerPlayer = 2;
            }
            if (startTimer_4_otvet == 2)
            {
                player_4.GetComponent<S_04>().StartTimer = true;
                player_4.GetComponent<S_04>().answerPlayer = 3;
            }
            if (startTimer_4_otvet == 3)
            {
                player_4.GetComponent<S_04>().StartTimer = true;
                player_4.GetComponent<S_04>().answerPlayer = 4;
            }
        }
        if (playerRandom == 11)
        {
            int startTimer_5_otvet = random.Next(0, randomAnswer.Length);
            if (startTimer_5_otvet == 0)
            {
                player_5.GetComponent<S_05>().StartTimer = true;
                player_5.GetComponent<S_05>().answerPlayer = 1;
            }
            if (startTimer_5_otvet == 1)
            {
                player_5.GetComponent<S_05>().StartTimer = true;
                player_5.GetComponent<S_05>().answerPlayer = 2;
            }
            if (startTimer_5_otvet == 2)
            {
                player_5.GetComponent<S_05>().StartTimer = true;
                player_5.GetComponent<S_05>().answerPlayer = 3;
            }
            if (startTimer_5_otvet == 3)
            {
                player_5.GetComponent<S_05>().StartTimer = true;
                player_5.GetComponent<S_05>().answerPlayer = 4;
            }
        }
        if (playerRandom == 12)
        {
            int startTimer_6_otvet = random.Next(0, randomAnswer.Length);
            if (startTimer_6_otvet == 0)
            {
                int startTimer_6_otvetG = random.Next(0, randomAnswerG.Length);
                player_6.GetComponent<S_06>().StartTimer = true;
                if (startTimer_6_otvetG == 0)
                {
                    player_6.GetComponent<S_06>().answerPlayer = 1;
                }
                if (startTimer_6_otvetG == 1)
                {
                    player_6.GetComponent<S_06>().answerPlayer = 2;
                }
                if (startTimer_6_otvetG == 2)
                {
                    player_6.GetComponent<S_06>().answerPlayer = 3;
                }
                if (startTimer_6_otvetG == 3)
                {
                    player_6.GetComponent<S_06>().answerPlayer = 4;
                }
            }
            if (startTimer_6_otvet == 1)
            {
                player_6.GetComponent<S_06>().StartTimer = true;
                player_6.GetComponent<S_06>().answerPlayer = 2;
            }
            if (startTimer_6_otvet == 2)
            {
                player_6.GetComponent<S_06>().StartTimer = true;
                player_6.GetComponent<S_06>().answerPlayer = 3;
            }
            if (startTimer_6_otvet == 3)
            {
                player_6.GetComponent<S_06>().StartTimer = true;
                player_6.GetComponent<S_06>().answerPlayer = 4;
            }
        }
    }

    /// <summary>
    /// Clearing every flag releases the pinned timer, and the countdown resumes from the current
    /// mark. With a fixed step above 0.01, the next value is already below that mark's window, so
    /// the same question does not fire again.
    /// </summary>
    public void scriptReload()
    {
        timerStop1 = false;
        timerStop2 = false;
        timerStop3 = false;
        timerStop4 = false;
        timerStop5 = false;
        timerStop6 = false;
        timerStop7 = false;
        timerStop8 = false;
    }

    /// <summary>
    /// Ignored once the round has ended. The panel and buttons are flipped, not set, so Pause and
    /// onGame must alternate to keep them matched.
    /// </summary>
    public void Pause()
    {
        if (question == false)
        {
            Time.timeScale = 0;
            pausePanel.SetActive(!pausePanel.activeSelf);
            pauseButton.SetActive(!pauseButton.activeSelf);
            onGameButton.SetActive(!onGameButton.activeSelf);
        }
        if (question == true)
        {
            print("");
        }
    }

    /// <summary>
    /// Time.timeScale is global, so resuming here restarts the fixed-step countdowns in every
    /// script.
    /// </summary>
    public void onGame()
    {
        Time.timeScale = 1;
        pausePanel.SetActive(!pausePanel.activeSelf);
        pauseButton.SetActive(!pauseButton.activeSelf);
        onGameButton.SetActive(!onGameButton.activeSelf);
    }

    /// <summary>
    /// Time.timeScale is global and keeps its value across scene loads, so it is reset to 1 before
    /// leaving. Seat picks and the wrong-answer count are stored in PlayerPrefs under their field
    /// names, then scene 0 loads and an ad is shown.
    /// </summary>
    public void onMenu()
    {
        GetComponent<SaveManager>().SaveGameValue();
        Time.timeScale = 1;
        PlayerPrefs.SetInt("Q1", Q1);
        PlayerPrefs.SetInt("Q2", Q2);
        PlayerPrefs.SetInt("Q3", Q3);
        PlayerPrefs.SetInt("Q4", Q4);
        PlayerPrefs.SetInt("Q5", Q5);
        PlayerPrefs.SetInt("Q6", Q6);
        PlayerPrefs.SetInt("Q7", Q7);
        PlayerPrefs.SetInt("Q8", Q8);
        PlayerPrefs.SetInt("doNotTrueAnswer", doNotTrueAnswer);
        pausePanel.SetActive(!pausePanel.activeSelf);
        pauseButton.SetActive(!pauseButton.activeSelf);
        onGameButton.SetActive(!onGameButton.activeSelf);
        Application.LoadLevel(0);
        Advertisement.Show();
    }

    /// <summary>
    /// Setting lgo and lg to 0 in both SaveManager and PlayerPrefs makes Menu.Start in scene 1 hide
    /// the load-game button.
    /// </summary>
    public void Menu()
    {
        GetComponent<SaveManager>().lgo = 0;
        PlayerPrefs.SetInt("lgo", GetComponent<SaveManager>().lgo);
        GetComponent<SaveManager>().lg = 0;
        PlayerPrefs.SetInt("lg", GetComponent<SaveManager>().lg);
        winPanel.SetActive(false);
        losePanel.SetActive(false);
        Advertisement.Show();
        Application.LoadLevel(0);
    }

    /// <summary>
    /// lg = 1 is stored and both result panels are hidden before SaveManager.nextLess runs.
    /// </summary>
    public void nextLevel()
    {
        GetComponent<SaveManager>().lg = 1;
        PlayerPrefs.SetInt("lg", GetComponent<SaveManager>().lg);
        winPanel.SetActive(false);
        losePanel.SetActive(false);
        GetComponent<SaveManager>().nextLess();
    }

    /// <summary>
    /// Same reset as Menu, but the result panels are left as they are.
    /// </summary>
    public void WinMenu()
    {
        GetComponent<SaveManager>().lgo = 0;
        PlayerPrefs.SetInt("lgo", GetComponent<SaveManager>().lgo);
        GetComponent<SaveManager>().lg = 0;
        PlayerPrefs.SetInt("lg", GetComponent<SaveManager>().lg);
        Advertisement.Show();
        Application.LoadLevel(0);
    }

    /// <summary>
    /// Codes 3 to 7 match the subject entries of Menu.lessons that Menu.RandomLessons draws. The
    /// text is rebuilt on every call, whether the plan is being shown or hidden; lines still null
    /// join as empty text.
    /// </summary>
    public void planLessons()
    {
        plan.SetActive(!plan.activeSelf);

        if (GetComponent<SaveManager>().les1 == 3) { l1 = " 1) Биология"; }
        if (GetComponent<SaveManager>().les1 == 4) { l1 = " 1) География"; }
        if (GetComponent<SaveManager>().les1 == 5) { l1 = " 1) История"; }
        if (GetComponent<SaveManager>().les1 == 6) { l1 = " 1) Математика"; }
        if (GetComponent<SaveManager>().les1 == 7) { l1 = " 1) Физика"; }

        if (GetComponent<SaveManager>().les2 == 3) { l2 = " 2) Биология"; }
        if (GetComponent<SaveManager>().les2 == 4) { l2 = " 2) География"; }
        if (GetComponent<SaveManager>().les2 == 5) { l2 = " 2) История"; }
        if (GetComponent<SaveManager>().les2 == 6) { l2 = " 2) Математика"; }
        if (GetComponent<SaveManager>().les2 == 7) { l2 = " 2) Физика"; }

        if (GetComponent<SaveManager>().les3 == 3) { l3 = " 3) Биология"; }
        if (GetComponent<SaveManager>().les3 == 4) { l3 = " 3) География"; }
        if (GetComponent<SaveManager>().les3 == 5) { l3 = " 3) История"; }
        if (GetComponent<SaveManager>().les3 == 6) { l3 = " 3) Математика"; }
        if (GetComponent<SaveManager>().les3 == 7) { l3 = " 3) Физика"; }

        if (GetComponent<SaveManager>().les4 == 3) { l4 = " 4) Биология"; }
        if (GetComponent<SaveManager>().les4 == 4) { l4 = " 4) География"; }
        if (GetComponent<SaveManager>().les4 == 5) { l4 = " 4) История"; }
        if (GetComponent<SaveManager>().les4 == 6) { l4 = " 4) Математика"; }
        if (GetComponent<SaveManager>().les4 == 7) { l4 = " 4) Физика"; }

        if (GetComponent<SaveManager>().les5 == 3) { l5 = " 5) Биология"; }
        if (GetComponent<SaveManager>().les5 == 4) { l5 = " 5) География"; }
        if (GetComponent<SaveManager>().les5 == 5) { l5 = " 5) История"; }
        if (GetComponent<SaveManager>().les5 == 6) { l5 = " 5) Математика"; }
        if (GetComponent<SaveManager>().les5 == 7) { l5 = " 5) Физика"; }

        planLes.text = l1 + "\n" + l2 + "\n" + l3 + "\n" + l4 + "\n" + l5;
    }
}
