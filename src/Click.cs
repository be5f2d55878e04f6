/*
 * Counts Score calls, shows the running total in text, and loads scene index level when the count
 * reaches 100.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Click : MonoBehaviour {

    public int level;
    int score;
    public Text text;

    public void Score()
    {
        score++;
        text.text = score.ToString();
        if (score == 100) { SceneManager.LoadScene(level);}
    }
}
