// Does the engine's part for one scene built in code: wires the fields as the scene would, sends
// Start, frames and presses to the game's scripts, and prints what changed.
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

// Other scripts reach this sound by the name "Click Audio", as the tests show by adding a source
// with that name before each click.
var clickAudio = new GameObject("Click Audio");
var audio = clickAudio.AddComponent<AudioSource>();
// OnDestroy's Start marks its object with DontDestroyOnLoad, so this object outlives the scene
// load at the end, and the last line checks that by finding it by name.
clickAudio.AddComponent<OnDestroy>();

var play = new GameObject("Play").AddComponent<main>();
play.LeftTarget = new GameObject("LeftTarget");
play.RightTarget = new GameObject("RightTarget");
var left = play.LeftTarget.AddComponent<scroll>();
var right = play.RightTarget.AddComponent<scroll>();

var checker = new GameObject("Answer").AddComponent<AnswerChecker>();
checker.CorrectAnswer = 42;
checker.input1 = new GameObject("Input").AddComponent<InputField>();
checker.inText = new GameObject("Answer Text").AddComponent<Text>();
checker.ContinueButton = new GameObject("Continue");
checker.WrongAnswerPanel = new GameObject("Wrong Answer");
// Both start hidden, so the states printed after each answer show only what Prosses switched on.
checker.ContinueButton.SetActive(false);
checker.WrongAnswerPanel.SetActive(false);

var trigger = new GameObject("Exit").AddComponent<LevelTrigger>();
trigger.level = 1;
// Triggers react only to a collider tagged "Play", so this collider is the one that loads the
// level.
var player = new GameObject("Player") { tag = "Play" }.AddComponent<Collider2D>();

// Components with no Start method are passed over, because GetMethod returns null and the ?. stops
// the call.
foreach (var item in new Component[] { audio, play, left, right, checker, trigger })
    item.gameObject.SendMessage("Start");

play.gameObject.SendMessage("OnMouseDown");
Console.WriteLine($"Play pressed: scale {play.transform.localScale.x}");
// Each Update moves a target by its speed and clamps it at its stop, so running extra frames
// cannot carry it past.
for (int frame = 0; frame < 40; frame++)
{
    left.gameObject.SendMessage("Update");
    right.gameObject.SendMessage("Update");
}
Console.WriteLine($"After 40 frames: LeftTarget x = {left.transform.position.x}, RightTarget x = {right.transform.position.x}");
play.gameObject.SendMessage("OnMouseUp");
Console.WriteLine($"Play released: scale {play.transform.localScale.x}");
play.gameObject.SendMessage("OnMouseUpAsButton");
Console.WriteLine($"Play clicked: Click Audio playing {audio.isPlaying}");

// "5" is wrong and should show the wrong-answer panel; "42" matches CorrectAnswer and should show
// the continue button instead.
foreach (var answer in new[] { "5", "42" })
{
    checker.input1.text = answer;
    checker.Prosses();
    Console.WriteLine($"Answer {answer}: wrong-answer panel {checker.WrongAnswerPanel.activeSelf}, continue button {checker.ContinueButton.activeSelf}");
}

// SendMessage wraps the collider in a one-element argument array, and LoadScene then drops every
// object not marked kept.
trigger.gameObject.SendMessage("OnTriggerEnter2D", player);
Console.WriteLine($"Player enters the exit: scene {SceneManager.GetActiveScene().buildIndex}, Click Audio still found: {GameObject.Find("Click Audio") != null}");
