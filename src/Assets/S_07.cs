/*
 * Plays the teacher character. While noAnimation is false, FixedUpdate steps its animator through
 * a repeating 3, 2, 4, 1 sequence keyed on GameManager's Game.Timer, and flips whereLoaction,
 * which picks one of two speech bubbles. The S_00 to S_06 scripts call call, questionCall and then
 * trueAnswer or falseAnswer during a round, and reloadTalk on reset. Each of the first four sets
 * noAnimation, which pauses the schedule for about 3 s of this object's own Timer. trueAnswer and
 * falseAnswer also set Questions.StartTimer on GameManager.
 */
using UnityEngine;
using UnityEngine.UI;

public class S_07 : MonoBehaviour
{
    public bool noAnimation = false;
    /// <summary>
    /// False selects talk1, talkText1 and textTalk1; true selects the second set. Only the
    /// scheduled steps change it, and those are skipped while noAnimation is true, so it cannot
    /// change while a call holds the pause.
    /// </summary>
    public bool whereLoaction;
    private GameObject gameScript;
    public Animator animation;
    public GameObject talk1;
    public GameObject talk2;
    public GameObject talkText1;
    public GameObject talkText2;
    public Text textTalk1;
    public Text textTalk2;
    /// <summary>
    /// Set by the caller before call: 1 shows the nick from SaveSettings and 2 to 7 show fixed
    /// names. Any other value leaves the bubble text as it was.
    /// </summary>
    public int whatPlayer;
    /// <summary>
    /// Pause length in seconds, counted down only while noAnimation is true.
    /// </summary>
    public float Timer=3;
    // Start is called before the first frame update
    public void Start()
    {
        gameScript = GameObject.Find("GameManager");
        animation.GetComponent<Animator>();
    }

    public void FixedUpdate()
    {
        // The checks run in order and none returns, so when several match in one tick, the last
        // match's value is what the animator keeps.
        if(gameScript.GetComponent<Game>().Timer < 85.01f && gameScript.GetComponent<Game>().Timer < 84.99f && noAnimation == false)
        {
            animation.SetInteger("S_07", 3);
            whereLoaction = true;
        }
        if (gameScript.GetComponent<Game>().Timer < 82.01f && gameScript.GetComponent<Game>().Timer < 81.99f && noAnimation == false)
        {
            animation.SetInteger("S_07", 2);
        }
        if (gameScript.GetComponent<Game>().Timer < 75.01f && gameScript.GetComponent<Game>().Timer < 74.99f && noAnimation == false)
        {
            animation.SetInteger("S_07", 4);
            whereLoaction = false;
        }
        if (gameScript.GetComponent<Game>().Timer < 72.01f && gameScript.GetComponent<Game>().Timer < 71.99f && noAnimation == false)
        {
            animation.SetInteger("S_07", 1);
        }
        if (gameScript.GetComponent<Game>().Timer < 65.01f && gameScript.GetComponent<Game>().Timer < 64.99f && noAnimation == false)
        {
            animation.SetInteger("S_07", 3);
            whereLoaction = true;
        }
        if (gameScript.GetComponent<Game>().Timer < 62.01f && gameScript.GetComponent<Game>().Timer < 61.99f && noAnimation == false)
        {
            animation.SetInteger("S_07", 2);
        }
        if (gameScript.GetComponent<Game>().Timer < 55.01f && gameScript.GetComponent<Game>().Timer < 54.99f && noAnimation == false)
        {
            animation.SetInteger("S_07", 4);
            whereLoaction = false;
        }
        if (gameScript.GetComponent<Game>().Timer < 52.01f && gameScript.GetComponent<Game>().Timer < 51.99f && noAnimation == false)
        {
            animation.SetInteger("S_07", 1);
        }
        if (gameScript.GetComponent<Game>().Timer < 45.01f && gameScript.GetComponent<Game>().Timer < 44.99f && noAnimation == false)
        {
            animation.SetInteger("S_07", 3);
            whereLoaction = true;
        }
        if (gameScript.GetComponent<Game>().Timer < 42.01f && gameScript.GetComponent<Game>().Timer < 41.99f && noAnimation == false)
        {
            animation.SetInteger("S_07", 2);
        }
        if (gameScript.GetComponent<Game>().Timer < 35.01f && gameScript.GetComponent<Game>().Timer < 34.99f && noAnimation == false)
        {
            animation.SetInteger("S_07", 4);
            whereLoaction = false;
        }
        if (gameScript.GetComponent<Game>().Timer < 32.01f && gameScript.GetComponent<Game>().Timer < 31.99f && noAnimation == false)
        {
            animation.SetInteger("S_07", 1);
        }
        if (gameScript.GetComponent<Game>().Timer < 25.01f && gameScript.GetComponent<Game>().Timer < 24.99f && noAnimation == false)
        {
            animation.SetInteger("S_07", 3);
            whereLoaction = true;
        }
        if (gameScript.GetComponent<Game>().Timer < 22.01f && gameScript.GetComponent<Game>().Timer < 21.99f && noAnimation == false)
        {
            animation.SetInteger("S_07", 2);
        }
        if (gameScript.GetComponent<Game>().Timer < 15.01f && gameScript.GetComponent<Game>().Timer < 14.99f && noAnimation == false)
        {
            animation.SetInteger("S_07", 4);
            whereLoaction = false;
        }
        if (gameScript.GetComponent<Game>().Timer < 12.01f && gameScript.GetComponent<Game>().Timer < 11.99f && noAnimation == false)
        {
            animation.SetInteger("S_07", 1);
        }
        if (gameScript.GetComponent<Game>().Timer < 5.01f && gameScript.GetComponent<Game>().Timer < 4.99f && noAnimation == false)
        {
            animation.SetInteger("S_07", 3);
            whereLoaction = true;
        }
        if (gameScript.GetComponent<Game>().Timer < 2.01f && gameScript.GetComponent<Game>().Timer < 1.99f && noAnimation == false)
        {
            animation.SetInteger("S_07", 2);
        }

        // A call during an active pause sets noAnimation again without resetting Timer, so pauses
        // do not stack. For example, S_00 calls call near 12.98 and questionCall near 11.0, so the
        // second call arrives with about 1 s of the 3 left.
        if (noAnimation == true)
        {
            Timer = Timer - Time.deltaTime;
        }

        // Rearming Timer to 3 here is what gives the next call a full pause.
        if(Timer < 0.01f)
        {
            noAnimation = false;
            Timer = 3;
        }
    }
    /// <summary>
    /// Shows the caller's name in the bubble chosen by whereLoaction and sets the animator to 5 or
    /// 6 to match. The two ifs test a bool, so exactly one runs.
    /// </summary>
    public void call()
    {
        noAnimation = true;
        if (whereLoaction == false)
        {
            if(whatPlayer == 1)
            {
                textTalk1.text = gameScript.GetComponent<SaveSettings>().nick;
            }
            if (whatPlayer == 2)
            {
                textTalk1.text = "Егор";
            }
            if (whatPlayer == 3)
            {
                textTalk1.text = "Маша";
            }
            if (whatPlayer == 4)
            {
                textTalk1.text = "Яна";
            }
            if (whatPlayer == 5)
            {
                textTalk1.text = "Богдан";
            }
            if (whatPlayer == 6)
            {
                textTalk1.text = "София";
            }
            if (whatPlayer == 7)
            {
                textTalk1.text = "Марта";
            }
            talk1.SetActive(true);
            talkText1.SetActive(true);
            animation.SetInteger("S_07", 5);
        }
        if (whereLoaction == true)
        {
            if (whatPlayer == 1)
            {
                textTalk2.text = gameScript.GetComponent<SaveSettings>().nick;
            }
            if (whatPlayer == 2)
            {
                textTalk2.text = "Егор";
            }
            if (whatPlayer == 3)
            {
                textTalk2.text = "Маша";
            }
            if (whatPlayer == 4)
            {
                textTalk2.text = "Яна";
            }
            if (whatPlayer == 5)
            {
                textTalk2.text = "Богдан";
            }
            if (whatPlayer == 6)
            {
                textTalk2.text = "София";
            }
            if (whatPlayer == 7)
            {
                textTalk2.text = "Марта";
            }
            talk2.SetActive(true);
            talkText2.SetActive(true);
            animation.SetInteger("S_07", 6);
        }
    }

    /// <summary>
    /// Copies whatever Questions.questionText shows at this moment into the active bubble, with
    /// animator value 11 or 12.
    /// </summary>
    public void questionCall()
    {
        noAnimation = true;
        if (whereLoaction == false)
        {
            textTalk1.text = gameScript.GetComponent<Questions>().questionText.text;
            animation.SetInteger("S_07", 11);
        }
        if (whereLoaction == true)
        {
            textTalk2.text = gameScript.GetComponent<Questions>().questionText.text;
            animation.SetInteger("S_07", 12);
        }
    }

    /// <summary>
    /// Replies in the active bubble with animator value 7 or 8, then sets Questions.StartTimer.
    /// Resetting whatPlayer to 0 means a later call with no new index leaves the previous name
    /// showing.
    /// </summary>
    public void trueAnswer()
    {
        noAnimation = true;
        if (whereLoaction == false)
        {
            textTalk1.text = "Молодец";
            animation.SetInteger("S_07", 7);
        }

        if (whereLoaction == true)
        {
            textTalk2.text = "Молодец";
            animation.SetInteger("S_07", 8);
        }
        gameScript.GetComponent<Questions>().StartTimer = true;
        whatPlayer = 0;
    }

    /// <summary>
    /// Works like trueAnswer, with a different fixed reply and animator value 9 or 10.
    /// </summary>
    public void falseAnswer()
    {
        noAnimation = true;
        if (whereLoaction == false)
        {
            textTalk1.text = "#%$@!*";
            animation.SetInteger("S_07", 9);
        }

        if (whereLoaction == true)
        {
            textTalk2.text = "#%$@!*";
            animation.SetInteger("S_07", 10);
        }
        gameScript.GetComponent<Questions>().StartTimer = true;
        whatPlayer = 0;
    }

    /// <summary>
    /// Hides both bubbles whatever whereLoaction is. The round scripts call this in their reset
    /// below Timer 0.1, so a bubble shown by call stays up until then.
    /// </summary>
    public void reloadTalk()
    {
        talk1.SetActive(false);
        talkText1.SetActive(false);
        talk2.SetActive(false);
        talkText2.SetActive(false);
    }
}
