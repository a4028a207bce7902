/*
 * Drives the game through the console host as a player would: each test types commands into
 * Player.Run, reads back the text screen, and inspects scripts through Player.Get and values
 * through PlayerPrefs. PlayerPrefs, the scene list, the active scene and Application.quitting are
 * static and shared by every Player, so parallel test runs are turned off. WaitFor advances time
 * in 0.02-second steps and records every screen line it passes, which later assertions search.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test plays from scene 0 through the console host, with PlayerPrefs of its own.
public class GameTests
{
    /// <summary>
    /// xUnit makes a new instance for each test, so each test gets its own fresh file and sees no
    /// values saved by another test.
    /// </summary>
    readonly string prefs = Path.GetTempFileName();
    /// <summary>
    /// Holds every screen line seen while waiting, so a test can check for text that appeared
    /// briefly and was then replaced.
    /// </summary>
    readonly HashSet<string> seen = new HashSet<string>();
    /// <summary>
    /// Not readonly: the save test replaces it with a new host on the same file to act as a
    /// restarted game.
    /// </summary>
    Player p;

    public GameTests() => p = new Player(prefs);

    static int Scene => SceneManager.GetActiveScene().buildIndex;

    // Runs fixed steps until the screen answers the condition, within the given seconds.
    string WaitFor(Func<string, bool> done, int seconds = 400)
    {
        // The condition is checked before the first step, so a screen that already matches returns
        // with no time passing.
        var screen = p.Screen();
        // Each step is 0.02 s, so seconds * 50 steps cover the given seconds; for example, 60
        // allows 3000 steps.
        for (int i = 0; !done(screen) && i < seconds * 50; i++)
            seen.UnionWith((screen = p.Run("wait 0.02")).Split('\n'));
        // On timeout the last screen becomes the failure message.
        Assert.True(done(screen), screen);
        return screen;
    }

    void StartLesson()
    {
        p.Run("Menu.Play");
        p.Run("Menu.NewGame");
        // Lesson scenes are numbered 3 to 7, so any index above 2 means a lesson is open.
        WaitFor(s => Scene > 2, 60);
    }

    void Answer(bool right)
    {
        WaitFor(s => s.Contains("S_00.questionPanel"));
        var q = p.Get<Questions>();
        // The answer at index 0 of crntQ.answers is treated as the right one, and the buttons may
        // show it in any position.
        int i = Array.FindIndex(q.answersText, t => t.text == q.crntQ.answers[0]);
        // A wrong answer takes the next button, wrapping around the four buttons: if the right
        // answer is at 3, button 0 is pressed.
        p.Run("Questions.answersButton " + (right ? i : (i + 1) % 4));
        p.Run("wait 0.1");
    }

    [Fact]
    public void MainMenu_PlayGivesDefaultPlayer_SettingsAndQuit()
    {
        Assert.StartsWith("scene 1", p.Run("Menu.Play"));
        Assert.Equal("Игрок", PlayerPrefs.GetString("nick"));
        Assert.Equal(1, PlayerPrefs.GetInt("toggle"));
        p.Run("Menu.Exit");
        Assert.StartsWith("scene 2", p.Run("Menu.Settings"));
        p.Run("Settings.Exit");
        p.Run("Menu.Quit");
        Assert.True(Application.quitting);
    }

    [Fact]
    public void Settings_NameAndSnowAreSavedAndReachTheLesson()
    {
        p.Run("Menu.Settings");
        p.Run("set playerName Вася");
        p.Run("set snow false");
        p.Run("Settings.Exit");
        var screen = p.Run("Menu.Settings");
        Assert.Contains("Settings.playerName: Вася", screen);
        Assert.Contains("Settings.snow: False", screen);
        p.Run("Settings.Exit");
        StartLesson();
        Assert.DoesNotContain("Game.snow", WaitFor(s => s.Contains(": Вася")));
    }

    [Fact]
    public void NewGame_PlansFiveDifferentLessonsAndOpensTheFirst()
    {
        Assert.DoesNotContain("Menu.loadGame", p.Run("Menu.Play"));
        Assert.Contains("Menu.WahtPlay", p.Run("Menu.HowPlay"));
        Assert.DoesNotContain("Menu.WahtPlay", p.Run("Menu.HowPlay"));
        // The Random is swapped before NewGame runs, so its draws are fixed by the seed.
        p.Get<Menu>().random = new System.Random(5); // draws 4,4,4,6,5 first: no Biology, so no lesson counts yet
        p.Run("Menu.NewGame");
        p.Run("wait 0.02");
        var flags = p.Get<SaveGame>();
        Assert.Equal(new[] { false, false, false, false, false }, new[] { flags.l1, flags.l2, flags.l3, flags.l4, flags.l5 });
        WaitFor(s => s.Contains("Menu.slider: 1"), 60);
        WaitFor(s => Scene > 2, 5);
        // The L and les keys must both hold the same order of the five lesson scenes, with each
        // scene used exactly once.
        var plan = new[] { "L1", "L2", "L3", "L4", "L5" }.Select(PlayerPrefs.GetInt).ToArray();
        Assert.Equal(new[] { 3, 4, 5, 6, 7 }, plan.Order());
        Assert.Equal(plan, new[] { "les1", "les2", "les3", "les4", "les5" }.Select(PlayerPrefs.GetInt));
        Assert.Equal(plan[0], Scene);
        p.Run("Game.Pause");
        p.Run("Game.onMenu");
        // Leaving a lesson through the pause menu keeps a saved game, so Load now appears.
        Assert.Contains("Menu.loadGame", p.Run("Menu.Play"));
        Assert.StartsWith("scene 0", p.Run("Menu.Exit"));
    }

    [Fact]
    public void Lesson_AsksAt80_CountsWrongAndTimedOutAnswers_EndsAtZero()
    {
        StartLesson();
        var game = p.Get<Game>();
        var questions = p.Get<Questions>();
        WaitFor(s => s.Contains("talkText"));
        Assert.Equal(80f, game.Timer);
        WaitFor(s => s.Contains(": " + questions.questionText.text) && s.Contains("S_07"));
        Answer(true);
        WaitFor(s => s.Contains("Молодец"));
        Assert.Equal(0, game.doNotTrueAnswer);
        Answer(false);
        WaitFor(s => s.Contains("#%$@!*"));
        Assert.Equal(1, game.doNotTrueAnswer);
        // Here no answer is given, so the question times out and the wrong-answer count still goes
        // up.
        WaitFor(s => s.Contains("S_00.questionPanel"));
        WaitFor(s => s.Contains("S_00.txt: Не знаю"), 25);
        Assert.Equal(2, game.doNotTrueAnswer);
        Answer(true);
        var end = WaitFor(s => s.Contains("Panel"));
        Assert.Equal(0f, game.Timer);
        Assert.Contains("Вы выжили на этом уроке! Количество не верных ответов: 2", end);
        // At least one classmate's spoken line must have shown, apart from the player's and the
        // filler line.
        Assert.Contains(seen, line => line.Contains(".txt: ") && !line.Contains("S_00") && !line.Contains("Емм..."));
    }

    [Fact]
    public void LessonEnd_ThreeWrongAnswersLose_MenuDropsTheSavedGame()
    {
        StartLesson();
        // Three wrong answers, then one right answer to close the lesson, give a count of 3 and a
        // loss.
        for (int i = 0; i < 3; i++)
            Answer(false);
        Answer(true);
        Assert.Contains("Вы проиграли! Количество не верных ответов: 3", WaitFor(s => s.Contains("Game.losePanel")));
        Assert.StartsWith("scene 0", p.Run("Game.Menu"));
        Assert.DoesNotContain("Menu.loadGame", p.Run("Menu.Play"));
    }

    [Fact]
    public void NextLesson_FollowsThePlan_FiveLessonsPanelAfterTheFifth()
    {
        StartLesson();
        var plan = new[] { "les1", "les2", "les3", "les4", "les5" }.Select(PlayerPrefs.GetInt).ToArray();
        for (int lesson = 0; lesson < 5; lesson++)
        {
            Assert.Equal(plan[lesson], Scene);
            // Four right answers finish a lesson; lessons one to four end on winPanel, and only
            // the fifth ends on fiveLessons.
            for (int i = 0; i < 4; i++)
                Answer(true);
            var end = WaitFor(s => s.Contains("Game.winPanel") || s.Contains("Game.fiveLessons"));
            Assert.Equal(lesson == 4, end.Contains("Game.fiveLessons"));
            p.Run("Game.nextLevel");
        }
        Assert.StartsWith("scene 0", p.Run("Game.WinMenu"));
    }

    [Fact]
    public void Plan_ShowsTheFiveLessonsInRussian()
    {
        StartLesson();
        // Indexed by scene number, so entries 0 to 2 are empty padding and 3 to 7 are the lesson
        // names.
        var names = new[] { "", "", "", "Биология", "География", "История", "Математика", "Физика" };
        var plan = Enumerable.Range(1, 5).Select(i => " " + i + ") " + names[PlayerPrefs.GetInt("les" + i)]);
        Assert.Contains("Game.planLes: " + string.Join(" |", plan), p.Run("Game.planLessons"));
        // A second call hides the plan again.
        Assert.DoesNotContain("Game.plan", p.Run("Game.planLessons"));
    }

    [Fact]
    public void Pause_StopsTheClockButNotDuringAQuestion()
    {
        StartLesson();
        p.Run("wait 2");
        var screen = p.Run("Game.Pause");
        Assert.Contains("Game.pausePanel", screen);
        Assert.Contains("Game.onGameButton", screen);
        Assert.DoesNotContain("Game.pauseButton", screen);
        float timer = p.Get<Game>().Timer;
        p.Run("wait 5");
        // While paused, five seconds of steps leave the timer unchanged.
        Assert.Equal(timer, p.Get<Game>().Timer);
        Assert.Contains("Game.pauseButton", p.Run("Game.onGame"));
        p.Run("wait 1");
        // After resuming, one second takes one off the timer, with a tolerance of 0.01 for float
        // steps.
        Assert.Equal(timer - 1, p.Get<Game>().Timer, 0.01f);
        WaitFor(s => s.Contains("S_00.questionPanel"));
        Assert.DoesNotContain("Game.pausePanel", p.Run("Game.Pause"));
    }

    [Fact]
    public void SaveAndContinue_AfterTheGameIsClosed()
    {
        StartLesson();
        Answer(false);
        p.Run("wait 8");
        var game = p.Get<Game>();
        // Anonymous objects compare by their property values, so one Equal call checks the scene,
        // timer, count and all eight question holders.
        var saved = new { Scene, game.Timer, game.doNotTrueAnswer, Q = string.Join(",", game.Q1, game.Q2, game.Q3, game.Q4, game.Q5, game.Q6, game.Q7, game.Q8) };
        p.Run("Game.Pause");
        Assert.StartsWith("scene 0", p.Run("Game.onMenu"));
        // Saved here by hand, since the host only saves when it exits.
        PlayerPrefs.Save();
        p = new Player(prefs);
        p.Run("Menu.Play");
        p.Run("Menu.LoadGame");
        WaitFor(s => Scene > 2, 5);
        game = p.Get<Game>();
        Assert.Equal(saved, new { Scene, game.Timer, game.doNotTrueAnswer, Q = string.Join(",", game.Q1, game.Q2, game.Q3, game.Q4, game.Q5, game.Q6, game.Q7, game.Q8) });
    }

    [Fact]
    public void Questions_ThreeOfSevenGoToThePlayer_EveryClassmateIsAsked()
    {
        StartLesson();
        var game = p.Get<Game>();
        var asked = new HashSet<int>();
        for (int seed = 0; seed < 50; seed++)
        {
            game.random = new System.Random(seed);
            game.questionOnMainPlayer = 0;
            game.randomsPlayers();
            var q = new[] { game.Q2, game.Q3, game.Q4, game.Q5, game.Q6, game.Q7, game.Q8 };
            // For each of 50 seeds, exactly three of the seven holders hold a value of 6 or less;
            // values above 6 are counted as classmates.
            Assert.Equal(3, q.Count(i => i <= 6));
            asked.UnionWith(q.Where(i => i > 6));
        }
        // Over all seeds, every classmate value from 7 to 12 must be chosen at least once.
        Assert.Equal(new[] { 7, 8, 9, 10, 11, 12 }, asked.Order());
        // Setting playerRandom to 12 and calling QuestionStart must start the timer on S_06.
        game.playerRandom = 12;
        game.QuestionStart();
        Assert.True(GameObject.Find("S_06").GetComponent<S_06>().StartTimer);
    }
}
