/*
 * Runs each game script through the stub engine and asserts what changed: active states,
 * positions, audio playing and the active scene index. Each test builds its objects with the
 * helpers below, then sends messages or calls public handlers directly. Scripts find some objects
 * by name, so tests add sources named "Click Audio" and the like just before the call that needs
 * them. xUnit makes a new instance for each test, so the constructor reloads scene 0 first.
 */
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading.Tasks;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

// One class, so the tests run one after another: the engine keeps the running scene and the ad.
public class GameTests
{
    /// <summary>
    /// Loading scene 0 removes every object not kept and resets the index to 0, so each test starts
    /// from 0 and sees only its own objects, plus any an earlier test kept.
    /// </summary>
    public GameTests() { SceneManager.LoadScene(0); }

    static T Add<T>(string name = "") where T : Component, new() { return new GameObject(name).AddComponent<T>(); }
    /// <summary>
    /// Inactive, so the test can see a script switch it on; Find also skips it.
    /// </summary>
    static GameObject Hidden() { var item = new GameObject(""); item.SetActive(false); return item; }
    static Collider2D Tagged(string tag) { return new GameObject("") { tag = tag }.AddComponent<Collider2D>(); }
    static bool[] States(params GameObject[] items) { return items.Select(i => i.activeSelf).ToArray(); }
    static int ActiveScene => SceneManager.GetActiveScene().buildIndex;

    [Fact]
    public void AnswerCheckerShowsWrongPanelThenContinueButton()
    {
        var checker = Add<AnswerChecker>();
        checker.input1 = Add<InputField>();
        checker.inText = Add<Text>();
        checker.CorrectAnswer = 7;
        checker.ContinueButton = Hidden();
        checker.WrongAnswerPanel = Hidden();
        // Empty input counts as wrong. "8" keeps the continue button hidden, and "007" counts as
        // right, after which inText reads "7" rather than the typed text.
        checker.input1.text = "";
        checker.Prosses();
        Assert.True(checker.WrongAnswerPanel.activeSelf);
        checker.input1.text = "8";
        checker.Prosses();
        Assert.Equal(new[] { false, true }, States(checker.ContinueButton, checker.WrongAnswerPanel));
        checker.input1.text = "007";
        checker.Prosses();
        Assert.Equal("7", checker.inText.text);
        Assert.Equal(new[] { true, false }, States(checker.ContinueButton, checker.WrongAnswerPanel));
    }

    [Fact]
    public void ButtonUnlockerOpensOnlyForPlayAndLoadsItsLevel()
    {
        var unlocker = Add<ButtonUnlocker>();
        unlocker.click = Hidden();
        unlocker.NextButton = Add<Button>();
        unlocker.NextButton.interactable = false;
        unlocker.level = 3;
        // An "Enemy" collider changes nothing; only the "Play" tag unlocks click and the button.
        unlocker.gameObject.SendMessage("OnTriggerEnter2D", Tagged("Enemy"));
        Assert.False(unlocker.click.activeSelf || unlocker.NextButton.interactable);
        unlocker.gameObject.SendMessage("OnTriggerEnter2D", Tagged("Play"));
        Assert.True(unlocker.click.activeSelf && unlocker.NextButton.interactable);
        // Added only now, just before the call that is expected to play it.
        var audio = Add<AudioSource>("Click Audio");
        unlocker.OnClickNext();
        Assert.True(audio.isPlaying);
        Assert.Equal(3, ActiveScene);
    }

    [Fact]
    public void ClickLoadsItsLevelOnTheHundredthClick()
    {
        var click = Add<Click>();
        click.text = Add<Text>();
        click.level = 4;
        // After 99 calls the text reads "99" and the scene is still 0; the hundredth call loads
        // level 4.
        for (int i = 0; i < 99; i++) click.Score();
        Assert.Equal("99", click.text.text);
        Assert.Equal(0, ActiveScene);
        click.Score();
        Assert.Equal(4, ActiveScene);
    }

    [Fact]
    public void HelpShowsOnlineHelpOnlyWhenTheCheckGetsHeaders()
    {
        var help = Add<Help>();
        help.OnlineHelpObject = Hidden();
        help.knfake = Hidden();
        // Port 0 lets the system pick a free port, which is read back from LocalEndpoint to build
        // the address.
        var server = new TcpListener(IPAddress.Loopback, 0);
        server.Start();
        var url = "http://127.0.0.1:" + ((IPEndPoint)server.LocalEndpoint).Port + "/";
        // Help's private url field points its check at this local server.
        typeof(Help).GetField("url", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(help, url);
        // A one-shot server: it accepts one connection, reads the request and answers 200 with an
        // empty body, so WWW gets headers.
        var answer = Task.Run(() =>
        {
            using var client = server.AcceptSocket();
            client.Receive(new byte[4096]);
            client.Send(System.Text.Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nContent-Length: 0\r\n\r\n"));
        });
        // WWW blocks on the request and coroutines run through at once, so the states are final
        // when SendMessage returns.
        help.gameObject.SendMessage("Start");
        answer.Wait();
        Assert.Equal(new[] { true, false }, States(help.OnlineHelpObject, help.knfake));
        // With the listener stopped, the request fails and WWW leaves its headers empty, so a
        // second Start shows knfake instead.
        server.Stop();
        help.gameObject.SendMessage("Start");
        Assert.Equal(new[] { false, true }, States(help.OnlineHelpObject, help.knfake));
    }

    [Fact]
    public void HelpOpensOnlyWithALoadedAdAndCloseHidesAllPanels()
    {
        var help = Add<Help>();
        help.panel = new GameObject("panel");
        help.p_help = Hidden();
        help.noInternet = Hidden();
        // Ad state is static in the stub. The first OpenHelp expects a loaded ad and opens p_help;
        // Show uses that ad up, so the second call expects noInternet.
        help.gameObject.SendMessage("Update");
        help.OpenHelp();
        Assert.Equal(new[] { true, false, false }, States(help.p_help, help.panel, help.noInternet));
        help.OpenHelp();
        Assert.True(help.noInternet.activeSelf);
        help.Close();
        Assert.Equal(new[] { false, false, false }, States(help.p_help, help.panel, help.noInternet));
    }

    [Fact]
    public void LevelAdControllerStaysOnlyAfterShowingAnAd()
    {
        var ads = Add<LevelAdController>();
        // Start is expected to load one ad. The first OnClickAd plays the click and stays in scene
        // 0, and the second, with no ad left, loads level 2.
        ads.gameObject.SendMessage("Start");
        var audio = Add<AudioSource>("Click Audio");
        ads.level = 2;
        ads.OnClickAd();
        Assert.True(audio.isPlaying);
        Assert.Equal(0, ActiveScene);
        ads.OnClickAd();
        Assert.Equal(2, ActiveScene);

        ads.gameObject.SendMessage("Start");
        foreach (int level in new[] { 3, 4 })
        {
            // A new source is needed each time, because the previous load removed the old one.
            Add<AudioSource>("Click Audio");
            ads.level = level;
            ads.NextAd();
            Assert.Equal(level, ActiveScene);
        }
        Add<AudioSource>("Click Audio");
        ads.level = 5;
        ads.OnClickNextLVL();
        Assert.Equal(5, ActiveScene);
    }

    [Fact]
    public void TriggersAnswerOnlyToPlay()
    {
        var trigger = Add<LevelTrigger>();
        trigger.level = 6;
        // On the same object as the trigger, so one message reaches both scripts.
        var finish = trigger.gameObject.AddComponent<finish>();
        finish.ButtonToShow = Hidden();
        trigger.gameObject.SendMessage("OnTriggerEnter2D", Tagged("Enemy"));
        Assert.False(finish.ButtonToShow.activeSelf);
        Assert.Equal(0, ActiveScene);
        trigger.gameObject.SendMessage("OnTriggerEnter2D", Tagged("Play"));
        Assert.True(finish.ButtonToShow.activeSelf);
        Assert.Equal(6, ActiveScene);
    }

    [Fact]
    public void MovementControllerAddsBothAxesAndStops()
    {
        var mover = Add<MovementController>();
        mover.speed = 3;
        mover.leftDown();
        mover.UpDown();
        mover.gameObject.SendMessage("Update");
        // leftDown plus UpDown give direction (-1, 1), and one frame moves it by 3 × 0.02, to
        // (-0.06, 0.06, 0). After the releases, the next Update leaves it there.
        var moved = new Vector3(-1, 1, 0) * 3 * Time.deltaTime;
        Assert.Equal(moved, mover.transform.position);
        mover.LeftRight();
        mover.DownUP();
        mover.gameObject.SendMessage("Update");
        Assert.Equal(moved, mover.transform.position);
    }

    [Fact]
    public void OnDestroyKeepsItsObjectThroughALoad()
    {
        var kept = Add<OnDestroy>("Kept");
        new GameObject("Gone");
        // Start keeps the object through the load. It also stays in the kept set for later tests.
        kept.gameObject.SendMessage("Start");
        SceneManager.LoadScene(1);
        Assert.Same(kept.gameObject, GameObject.Find("Kept"));
        Assert.Null(GameObject.Find("Gone"));
    }

    [Fact]
    public void WebCamBackgroundPlaysUntilItLoadsTheLevel()
    {
        var renderer = Add<Renderer>();
        var background = renderer.gameObject.AddComponent<WebCamBackground>();
        background.level = 7;
        renderer.gameObject.SendMessage("Start");
        // Start is expected to give the renderer a WebCamTexture and play it.
        var camera = (WebCamTexture)renderer.material.mainTexture;
        Assert.True(camera.isPlaying);
        Add<AudioSource>("Click Audio");
        background.StopCameraAndLoad();
        Assert.False(camera.isPlaying);
        Assert.Equal(7, ActiveScene);
    }

    [Fact]
    public void ZadaLoadsItsLevelAfterEachPage()
    {
        var zada = Add<Zada>();
        zada.level = 8;
        zada.OnClickNextVK();
        Assert.Equal(8, ActiveScene);
        zada.level = 9;
        zada.OnClickNextPM();
        Assert.Equal(9, ActiveScene);
    }

    [Fact]
    public void DoorsOpenAndCloseAreMirrorImages()
    {
        var doors = Add<doors>();
        var audio = Add<AudioSource>("doors_audio");
        // Open and Close should set each of these to opposite states, in this order.
        var items = new[] { doors.ConfirmButton = Hidden(), doors.open = Hidden(), doors.close = Hidden(),
            doors.door_open = Hidden(), doors.door_close = Hidden() };
        doors.Open();
        Assert.True(audio.isPlaying);
        Assert.Equal(new[] { true, false, true, true, false }, States(items));
        doors.Close();
        Assert.Equal(new[] { false, true, false, false, true }, States(items));
    }

    [Fact]
    public void LampaOnAndOffAreMirrorImages()
    {
        var lampa = Add<lampa>();
        var audio = Add<AudioSource>("Lampa Audio");
        // LampaOn is expected to disable the button, and LampaOff to enable it again.
        lampa.LampButton = Add<Button>();
        var items = new[] { lampa.panel = Hidden(), lampa.lampa_on = Hidden(), lampa.OnIndicator = Hidden(),
            lampa.lampa_off = Hidden(), lampa.Off = Hidden() };
        lampa.LampaOn();
        Assert.True(audio.isPlaying);
        Assert.False(lampa.LampButton.interactable);
        Assert.Equal(new[] { true, false, false, true, true }, States(items));
        lampa.LampaOff();
        Assert.True(lampa.LampButton.interactable);
        Assert.Equal(new[] { false, true, true, false, false }, States(items));
    }

    /// <summary>
    /// Each frame sends Update to the objects in the order given.
    /// </summary>
    static void Frames(int count, params Component[] objects)
    {
        for (int i = 0; i < count; i++)
            foreach (var item in objects) item.gameObject.SendMessage("Update");
    }

    [Fact]
    public void PlayButtonScrollsBothTargetsExactlyToTheirStops()
    {
        var play = Add<main>("Play");
        var left = Add<scroll>();
        var right = Add<scroll>();
        play.LeftTarget = left.gameObject;
        play.RightTarget = right.gameObject;
        // The right target starts at (1, 2, 3) to show that only x changes. Both targets end
        // exactly on -120 and 120 because scroll clamps at its stop.
        right.transform.position = new Vector3(1, 2, 3);
        play.gameObject.SendMessage("OnMouseDown");
        // Pressing shrinks the button to 38, and releasing restores 40.
        Assert.Equal(new Vector3(38, 38), play.transform.localScale);
        Frames(40, left, right);
        Assert.Equal(new Vector3(-120, 0, 0), left.transform.position);
        Assert.Equal(new Vector3(120, 2, 3), right.transform.position);
        play.gameObject.SendMessage("OnMouseUp");
        Assert.Equal(new Vector3(40, 40), play.transform.localScale);
        var audio = Add<AudioSource>("Click Audio");
        play.gameObject.SendMessage("OnMouseUpAsButton");
        Assert.True(audio.isPlaying);
    }

    [Fact]
    public void ReversScrollsItsTargetBackUnlessAlreadyPast()
    {
        var button = Add<revers>();
        var target = Add<scroll>();
        var past = Add<scroll>();
        // The stop is -100 with a negative speed, and (-100 - (-150)) × speed < 0, so scroll never
        // moves this one. Before the press, speed 0 makes the product 0, so the target stays at
        // zero.
        past.transform.position = new Vector3(-150, 0);
        Frames(5, target);
        Assert.Equal(Vector3.zero, target.transform.position);
        foreach (var item in new[] { target, past })
        {
            button.TargetObject = item.gameObject;
            button.gameObject.SendMessage("OnMouseDown");
        }
        Frames(30, target, past);
        Assert.Equal(new Vector3(-100, 0), target.transform.position);
        Assert.Equal(new Vector3(-150, 0), past.transform.position);
    }

    [Fact]
    public void ScreenPutsTheObjectUnderThePointerAtZeroDepth()
    {
        var dragged = Add<screen>();
        dragged.transform.position = new Vector3(1, 1, 5);
        // (500, 200) maps to ((500 - 400) / 100, (200 - 300) / 100) = (1, -1), and z is expected
        // to become 0, not the 10 or the 5.
        Input.mousePosition = new Vector3(500, 200, 10);
        dragged.gameObject.SendMessage("OnMouseDrag");
        var world = Camera.main.ScreenToWorldPoint(new Vector3(500, 200));
        Assert.Equal(new Vector3(world.x, world.y, 0), dragged.transform.position);
    }
}
