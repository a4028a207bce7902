/*
 * Serves shuffled multiple-choice questions to the main player S_00. questionGenerate draws an
 * unused question and deals its answers in random order. answersButton records the pick on S_00
 * and removes the question, and FixedUpdate waits about a second before dealing the next one. A
 * separate answer countdown runs while S_00.Timer is exactly 8 and, on expiry, records a timeout.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System;

[Serializable]
public class QuestionList
{
    public string question;
    /// <summary>
    /// Four answer slots; answersButton treats answers[0] differently from the other three.
    /// </summary>
    public string[] answers = new string[4];
}

public class Questions : MonoBehaviour
{
    public QuestionList[] questions;
    public Text questionText;
    public Text[] answersText;
    public int randomQuestion;
    private GameObject playerScript;
    private GameObject gameScript;
    public bool StartTimer;
    /// <summary>
    /// Delay before the next question: counts down from 1 and fires below 0.1, about 0.9 s.
    /// </summary>
    public float Timer = 1f;
    /// <summary>
    /// Starts at 15 for the first question; after each timeout it is set to 20.
    /// </summary>
    public float timerOnAnswer = 15f;
    public Text timerText;

    private List<QuestionList> questionList;
    public QuestionList crntQ;

    public void Start()
    {
        playerScript = GameObject.Find("S_00");
        gameScript = GameObject.Find("GameManager");
        // Working copy, so used questions can be removed without changing the inspector array.
        questionList = new List<QuestionList>(questions);
        questionGenerate();
    }

    public void questionGenerate()
    {
        if (questionList.Count > 0)
        {
            randomQuestion = UnityEngine.Random.Range(0, questionList.Count);
            crntQ = questionList[randomQuestion];
            questionText.text = crntQ.question;
            List<string> answerList = new List<string>(crntQ.answers);
            // Draws without replacement, so each of the four texts shows exactly one answer;
            // answersText needs at least four entries.
            for (int i = 0; i < crntQ.answers.Length; i++)
            {
                int answerIndex = UnityEngine.Random.Range(0, answerList.Count);
                answersText[i].text = answerList[answerIndex];
                answerList.RemoveAt(answerIndex);
            }
        }
        else
        {
            print("");
        }
    }

    /// <summary>
    /// Matches by text, so if two answers share a string the later index wins. Only answers[0]
    /// gives answerPlayer 1; the rest give 2. randomQuestion still points at the current question
    /// here, so that one is removed.
    /// </summary>
    public void answersButton(int index)
    {
        if (answersText[index].text == crntQ.answers[0])
        {
            playerScript.GetComponent<S_00>().answerPlayerText = 0;
            playerScript.GetComponent<S_00>().answerPlayer = 1;
        }
        if (answersText[index].text == crntQ.answers[1])
        {
            playerScript.GetComponent<S_00>().answerPlayerText = 1;
            playerScript.GetComponent<S_00>().answerPlayer = 2;
        }
        if (answersText[index].text == crntQ.answers[2])
        {
            playerScript.GetComponent<S_00>().answerPlayerText = 2;
            playerScript.GetComponent<S_00>().answerPlayer = 2;
        }
        if (answersText[index].text == crntQ.answers[3])
        {
            playerScript.GetComponent<S_00>().answerPlayerText = 3;
            playerScript.GetComponent<S_00>().answerPlayer = 2;
        }

        questionList.RemoveAt(randomQuestion);

        StartTimer = true;
    }

    public void FixedUpdate()
    {
        if (StartTimer == true)
        {
            Timer -= Time.fixedDeltaTime;
        }

        if (Timer < 0.1f)
        {
            StartTimer = false;
            questionGenerate();
            Timer = 1f;
        }

        // Exact float compare: the answer countdown runs only while S_00.Timer equals 8.
        if (playerScript.GetComponent<S_00>().Timer == 8)
        {
            timerOnAnswer -= Time.fixedDeltaTime;
            timerText.text = (timerOnAnswer % 20).ToString("f1");
        }
        if (timerOnAnswer <= 20 && timerOnAnswer >= 8)
        {
            timerText.color = Color.green;
        }
        // Ranges touch at 8 and 3, and later checks win, so 8 shows yellow and 3 shows red.
        if (timerOnAnswer <= 8 && timerOnAnswer >= 3)
        {
            timerText.color = Color.yellow;
        }
        if (timerOnAnswer <= 3 && timerOnAnswer >= 0)
        {
            timerText.color = Color.red;
        }
        // A timeout counts like a pick other than answers[0] (answerPlayer 2) and removes the
        // question.
        if (timerOnAnswer < 0.01f)
        {
            timerOnAnswer = 20f;
            playerScript.GetComponent<S_00>().timerIsEnd = true;
            playerScript.GetComponent<S_00>().answerPlayer = 2;
            questionList.RemoveAt(randomQuestion);
            StartTimer = true;
        }
    }
}
