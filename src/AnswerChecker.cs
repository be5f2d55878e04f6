using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Compares a typed whole number with CorrectAnswer.
/// </summary>
public class AnswerChecker : MonoBehaviour {
    public InputField input1;
    public Text inText;
    public int CorrectAnswer = 0;
    public GameObject ContinueButton, WrongAnswerPanel;

    public void Prosses()
    {
        // int.Parse throws on empty, non-numeric or out-of-range text, and then no panel changes.
        int t = int.Parse(input1.text);
        // Echoes the parsed value, so "007" shows as "7".
        inText.text = t.ToString();

        if (t == CorrectAnswer)
        {
            WrongAnswerPanel.SetActive(false);
            ContinueButton.SetActive(true);
        }
        else
        {
            WrongAnswerPanel.SetActive(true);
        }
    }
}
