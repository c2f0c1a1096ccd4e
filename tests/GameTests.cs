/*
 * Drives the game's scripts through EngineLoop. Each test builds objects with Make or Live, runs
 * frames, delivers contacts with Collide, Trigger or TriggerExit, then checks player prefs, which
 * objects are active, the sounds played and the console output. The constructor clears the shared
 * statics (the loop, Purchase's store field and the leaderboard platform) and captures the
 * console, and parallel runs are off because every test uses these same statics. Touch is the
 * common shape for contact tests: it builds and starts a script's object and a tagged object, then
 * makes them meet.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using GooglePlayGames;
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// One test for each thing the game does, then the rules they rest on. Each test starts as a fresh run of the game.
public class GameTests
{
	/// <summary>
	/// One clip shared by all tests; Touch puts it in a script's soud field, and plays are counted
	/// on the AudioSource, not on the clip.
	/// </summary>
	static readonly AudioClip clip = new AudioClip("clip", 1);
	/// <summary>
	/// xUnit makes a new GameTests for each test, so each test gets its own writer, and Logged
	/// searches only that test's output.
	/// </summary>
	readonly StringWriter log = new StringWriter();

	public GameTests()
	{
		EngineLoop.Reset();
		// Purchase keeps its store controller in a private static field that Reset does not touch,
		// so it is cleared by reflection; otherwise one test's initialized store would carry into
		// the next.
		typeof(Purchase).GetField("m_StoreController", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
		// The platform is one static instance, so its signed-in user and its best scores would
		// otherwise outlive a test.
		PlayGamesPlatform.Instance.SignOut();
		PlayGamesPlatform.Instance.scores.Clear();
		// SetOut redirects the whole process, which works here only because tests never run side
		// by side.
		Console.SetOut(log);
	}

	// Built as a scene builds it: inactive, components added; fields are set before SetActive(true).
	static GameObject Make(string tag, params Type[] types)
	{
		// The name doubles as the tag, so a case's tag string also names its object.
		var g = new GameObject(tag) { tag = tag };
		g.SetActive(false);
		foreach (var t in types)
			g.AddComponent(t);
		return g;
	}

	static GameObject Live(string tag, params Type[] types)
	{
		var g = Make(tag, types);
		g.SetActive(true);
		return g;
	}

	/// <summary>
	/// n active objects named and tagged Item0 to Item{n-1}, used wherever a script needs an array:
	/// levels, slates, items, prefabs to copy.
	/// </summary>
	static GameObject[] Many(int n) => Enumerable.Range(0, n).Select(i => Live("Item" + i)).ToArray();

	static int Pref(string key) => PlayerPrefs.GetInt(key);

	/// <summary>
	/// Splitting on the text gives one more piece than there are matches, e.g. "a-x-a" split on "a"
	/// gives three pieces, so 2.
	/// </summary>
	int Logged(string text) => log.ToString().Split(text).Length - 1;

	static MasterController Master()
	{
		var g = Make("Master", typeof(MasterController));
		var m = g.GetComponent<MasterController>();
		// Sixty levels, indexes 0 to 59, matching the Count values the tests use.
		m.Levels = Many(60);
		m.SoundOn = Live("SoundOn");
		g.SetActive(true);
		return m;
	}

	static SlaveClass Slave()
	{
		var g = Make("Slave", typeof(SlaveClass));
		var s = g.GetComponent<SlaveClass>();
		(s.ClearedLevel, s.GameOver, s.Win, s.Loose) = (Live("Cleared"), Live("Over"), Live("Win"), Live("Loose"));
		g.SetActive(true);
		return s;
	}

	// A script's object, its inspector fields filled, and a tagged object: both started, then their contact.
	static (GameObject, GameObject) Touch(Type script, string tag, Action<GameObject, GameObject> contact)
	{
		// The same three components go on every script's object, so one helper serves all cases
		// and the Animator and AudioSource can be read back.
		var g = Make("Script", typeof(Animator), typeof(AudioSource), typeof(Rigidbody2D), script);
		var s = g.GetComponent(script);
		// GetField returns null for a script without a public field of that name, and ?. then
		// skips the set.
		script.GetField("soud")?.SetValue(s, clip);
		script.GetField("Slate")?.SetValue(s, Many(3));
		g.SetActive(true);
		var other = Live(tag);
		// A zero-length frame runs Start on both objects without moving Time.time, so the contact
		// reaches started scripts.
		EngineLoop.Frame(0);
		// A null contact gives a started pair that never meets, for scripts that act on their own.
		contact?.Invoke(g, other);
		return (g, other);
	}

	[Fact]
	public void Boot_GoesOnToScene1()
	{
		Live("Boot", typeof(googleads));
		EngineLoop.Frame(0.1f);
		Assert.Equal(1, Application.loadedLevel);
		// Reset between the halves puts the level back at 0, so the second check shows Starter's
		// own load of scene 1.
		EngineLoop.Reset();
		Live("Back", typeof(Starter));
		EngineLoop.Frame(0.1f);
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void LevelShown_OnlyTheSavedLevelAndSoundOn()
	{
		PlayerPrefs.SetInt("Sound", 1);
		var m = Master();
		// Count is unset, which reads as 0, so only Levels[0] may be shown.
		Assert.Equal(new[] { m.Levels[0] }, m.Levels.Where(l => l.activeSelf));
		Assert.True(m.SoundOn.activeSelf);
	}

	[Fact]
	public void LevelButtons()
	{
		var m = Master();
		// The key "escape" is held during this frame, and the test expects it to reload scene 1.
		EngineLoop.Frame(0.1f, "escape");
		Assert.Equal(1, Application.loadedLevel);
		m.NextLevel();
		EngineLoop.Frame(0.1f);
		// NextLevel from Count 0 saves 1 and loads scene 2.
		Assert.Equal((1, 2), (Pref("Count"), Application.loadedLevel));
		m.Home();
		EngineLoop.Frame(0.1f);
		Assert.Equal(1, Application.loadedLevel);
		m.More();
		// Only the scheme is checked.
		Assert.StartsWith("https://", Application.lastURL);
		m.LeaderBoard();
		// LeaderBoard leaves a request in ShowLeader, which the leaderboard test shows CheckScript
		// answering on a later frame.
		Assert.Equal(1, Pref("ShowLeader"));
	}

	[Fact]
	public void SoundSwitch_TurnsSoundOnThenOff()
	{
		var m = Master();
		var (floor, bar) = Touch(typeof(DestroyObject), "Bar", null);
		// Sound is unset, read as 0, so the first press turns it on.
		m.SoundOnOff();
		Assert.True(m.SoundOn.activeSelf);
		EngineLoop.Trigger(floor, bar);
		m.SoundOnOff();
		Assert.False(m.SoundOn.activeSelf);
		EngineLoop.Trigger(floor, bar);
		// Floor meeting Bar plays only while sound is on: one play after the first press, none
		// after the second.
		Assert.Single(floor.GetComponent<AudioSource>().played);
	}

	[Fact]
	public void LevelOutcome_LostThenWon()
	{
		PlayerPrefs.SetInt("BEST", 5);
		PlayerPrefs.SetInt("Current", 3);
		var s = Slave();
		PlayerPrefs.SetInt("GameOver", 1);
		EngineLoop.Frame(0.1f);
		Assert.True(s.GameOver.activeSelf && s.Loose.activeSelf && !s.Win.activeSelf);
		// The loss keeps the best of 5, resets Current to 0 and raises AdCount from unset, 0, to
		// 1.
		Assert.Equal((5, 0, 1), (Pref("BEST"), Pref("Current"), Pref("AdCount")));

		// GameOver goes back to 0 so the second SlaveClass sees only Clear.
		PlayerPrefs.SetInt("GameOver", 0);
		PlayerPrefs.SetInt("Current", 5);
		s = Slave();
		PlayerPrefs.SetInt("Clear", 1);
		EngineLoop.Frame(0.1f);
		Assert.True(s.ClearedLevel.activeSelf && s.Win.activeSelf && !s.Loose.activeSelf);
		// Clearing raises Current from 5 to 6, and 6 beats the best of 5, so BEST becomes 6. The
		// adds and UpdateScore requests are raised as well.
		Assert.Equal((6, 6, 1, 1), (Pref("BEST"), Pref("Current"), Pref("adds"), Pref("UpdateScore")));
		s.Restart();
		EngineLoop.Frame(0.1f);
		Assert.Equal(0, Application.loadedLevel);
		// Frame destroys every object not marked keep, and none here were, so the test expects the
		// scene list empty.
		Assert.Empty(EngineLoop.scene);
	}

	[Fact]
	public void SlaveClass_AdOnALossOnlyPastItsBound()
	{
		// AdCount 4: the loss raises it to 5 with no ad; a second SlaveClass, GameOver still 1,
		// sees 5, raises adds and resets AdCount to 0.
		PlayerPrefs.SetInt("AdCount", 4);
		Slave();
		PlayerPrefs.SetInt("GameOver", 1);
		EngineLoop.Frame(0.1f);
		Assert.Equal((0, 5), (Pref("adds"), Pref("AdCount")));
		Slave();
		EngineLoop.Frame(0.1f);
		Assert.Equal((1, 0), (Pref("adds"), Pref("AdCount")));
	}

	[Fact]
	public void ScoreLine()
	{
		PlayerPrefs.SetInt("BEST", 4);
		PlayerPrefs.SetInt("Current", 2);
		var g = Live("Score", typeof(Text), typeof(BestScore));
		EngineLoop.Frame(0.1f);
		// BEST 4 and Current 2 give "Best:4", a newline, then "2".
		Assert.Equal("Best:4\n2", g.GetComponent<Text>().text);
	}

	[Fact]
	public void Countdown_ClearsWhenTimeRunsOut()
	{
		var g = Make("Time", typeof(Text), typeof(TimeCtrls));
		g.GetComponent<TimeCtrls>().timeLeft = 2.5f;
		g.SetActive(true);
		EngineLoop.Frame(1);
		// 2.5 minus a 1-second frame leaves 1.5, shown as Time:1 with the fraction dropped; the
		// next 2-second frame goes below zero and raises Clear.
		Assert.Equal(("Time:1", 0), (g.GetComponent<Text>().text, Pref("Clear")));
		EngineLoop.Frame(2);
		Assert.Equal(1, Pref("Clear"));
	}

	[Fact]
	public void Items_OneMoreEveryTwoSeconds()
	{
		var g = Make("Items", typeof(ItemAppearing));
		var items = g.GetComponent<ItemAppearing>().Items = Many(3);
		g.SetActive(true);
		EngineLoop.Frame(0);
		EngineLoop.Frame(2);
		// After the start frame and one 2-second frame, two of the three items are shown.
		Assert.Equal(new[] { true, true, false }, items.Select(i => i.activeSelf));
		PlayerPrefs.SetInt("Clear", 1);
		// Clear hides every item on the next frame, including the two already shown.
		EngineLoop.Frame(0);
		Assert.DoesNotContain(items, i => i.activeSelf);
	}

	[Fact]
	public void Spawning_EachBeeCopiesItsPrefab()
	{
		var u = Live("Spawner", typeof(UpwordInstance)).GetComponent<UpwordInstance>();
		u.clone = Many(12);
		for (int i = 1; i <= 12; i++)
			typeof(UpwordInstance).GetMethod("Bee" + i).Invoke(u, null);
		// Between them the twelve calls copy each prefab exactly once, each copy named after its
		// prefab with "(Clone)".
		Assert.All(u.clone, c => Assert.Single(EngineLoop.scene, o => o.name == c.name + "(Clone)"));
	}

	[Fact]
	public void GameOver_StopsSpawningAndItems()
	{
		var g = Make("Items", typeof(ItemAppearing), typeof(UpwordInstance));
		var items = g.GetComponent<ItemAppearing>().Items = Many(3);
		var u = g.GetComponent<UpwordInstance>();
		u.clone = Many(1);
		g.SetActive(true);
		EngineLoop.Frame(0);
		PlayerPrefs.SetInt("GameOver", 1);
		// After GameOver, frames that would bring items, and a direct Bee1 call, are expected to
		// show nothing and copy nothing.
		EngineLoop.Frame(2);
		EngineLoop.Frame(2);
		u.Bee1();
		Assert.DoesNotContain(items, i => i.activeSelf);
		Assert.DoesNotContain(EngineLoop.scene, o => o.name.EndsWith("(Clone)"));
	}

	[Fact]
	public void LosingContacts_EndTheGame()
	{
		// Each case is a script, the tag it meets and the contact kind. DownTag loses against
		// DestroyObject here but clears against Level6cript below.
		var cases = new (Type, string, Action<GameObject, GameObject>)[] {
			(typeof(AnimationAction), "Candle", EngineLoop.Collide), (typeof(BalancerScript), "Baloon", EngineLoop.Trigger),
			(typeof(CandleTouch), "Downtag", EngineLoop.Collide), (typeof(DestroyObject), "DownTag", EngineLoop.Trigger),
			(typeof(Level13Missle), "Balance", EngineLoop.Collide), (typeof(LevelSlabs), "Coin", EngineLoop.Collide),
			(typeof(LevelSlabs), "Coin1", EngineLoop.Collide), (typeof(TouchBallOver), "DownTag", EngineLoop.Trigger),
			(typeof(balancerL24), "Baloon", EngineLoop.Collide), (typeof(balancerL24), "Baloon1", EngineLoop.Collide) };
		foreach (var (script, tag, contact) in cases)
		{
			// The cases share one test and its prefs, so GameOver is reset for each.
			PlayerPrefs.SetInt("GameOver", 0);
			var (g, _) = Touch(script, tag, contact);
			bool blast = g.GetComponent<Animator>().GetBool("Blast");
			// A script loses either at once, GameOver 1 on contact, or by starting Blast, with
			// GameOver still 0.
			Assert.True(Pref("GameOver") == (blast ? 0 : 1), script.Name + " " + tag);
			EngineLoop.Frame(1);
			// After one more second every case has lost, and an object that blasted is hidden
			// while one that lost at once stays active.
			Assert.True(Pref("GameOver") == 1 && g.activeSelf != blast, script.Name + " " + tag);
		}
	}

	[Fact]
	public void ClearingContacts_ClearTheLevel()
	{
		var cases = new (Type, string, Action<GameObject, GameObject>)[] {
			(typeof(CoinPickBank), "Coin1", EngineLoop.Collide), (typeof(DestroyObject), "Baloon", EngineLoop.Trigger),
			(typeof(Level22), "DownTag", EngineLoop.Collide), (typeof(Level23Coding), "Coin1", EngineLoop.Collide),
			(typeof(Level24), "Baloon1", EngineLoop.Collide), (typeof(Level6cript), "DownTag", EngineLoop.Trigger) };
		foreach (var (script, tag, contact) in cases)
		{
			// Clear is reset for each case; it must be raised by the contact itself, with no
			// further frame.
			PlayerPrefs.SetInt("Clear", 0);
			Touch(script, tag, contact);
			Assert.True(Pref("Clear") == 1, script.Name);
		}
	}

	[Fact]
	public void OtherContacts()
	{
		// DestroyObject and UpperLayerDest remove an UpTag object they meet from the scene.
		Assert.DoesNotContain(Touch(typeof(DestroyObject), "UpTag", EngineLoop.Trigger).Item2, EngineLoop.scene);
		Assert.DoesNotContain(Touch(typeof(UpperLayerDest), "UpTag", EngineLoop.Trigger).Item2, EngineLoop.scene);
		// Coin with CoinPickBank and Baloon with Level24 are only hidden and clear nothing, unlike
		// Coin1 and Baloon1 in the clearing cases.
		Assert.False(Touch(typeof(CoinPickBank), "Coin", EngineLoop.Collide).Item2.activeSelf);
		Assert.False(Touch(typeof(Level24), "Baloon", EngineLoop.Collide).Item2.activeSelf);
		Assert.Equal(0, Pref("Clear"));

		var (bone, _) = Touch(typeof(BoneAnim), "Balance", EngineLoop.Collide);
		// BoneAnim starts Blast but stays shown until a later frame hides it.
		Assert.True(bone.GetComponent<Animator>().GetBool("Blast") && bone.activeSelf);
		EngineLoop.Frame(1);
		Assert.False(bone.activeSelf);

		var (g, coin) = Touch(typeof(Level23Coding), "Coin", EngineLoop.Collide);
		var slate = g.GetComponent<Level23Coding>().Slate;
		// The slates start active from Many; after one coin only the first is shown.
		Assert.Equal(new[] { true, false, false }, slate.Select(s => s.activeSelf));
		// Contact skips inactive objects, so each further coin is a new live one; after the third
		// coin all slates are shown.
		EngineLoop.Collide(g, Live("Coin"));
		EngineLoop.Collide(g, Live("Coin"));
		Assert.All(slate, s => Assert.True(s.activeSelf));
	}

	[Fact]
	public void SoundEffects_OnlyWhenSoundIsOn()
	{
		// BubbleSound and SoundSkate get no contact: starting them is enough to play.
		var cases = new (Type, string, Action<GameObject, GameObject>)[] {
			(typeof(BubbleSound), "Untagged", null), (typeof(SoundSkate), "Untagged", null),
			(typeof(Soundwood), "Bar", EngineLoop.TriggerExit), (typeof(DestroyObject), "Bar", EngineLoop.Trigger),
			(typeof(AnimationAction), "Candle", EngineLoop.Collide), (typeof(BoneAnim), "Balance", EngineLoop.Collide),
			(typeof(Level23Coding), "Coin", EngineLoop.Collide), (typeof(Level6cript), "DownTag", EngineLoop.Trigger) };
		foreach (int sound in new[] { 1, 0 })
			foreach (var (script, tag, contact) in cases)
			{
				PlayerPrefs.SetInt("Sound", sound);
				var (g, _) = Touch(script, tag, contact);
				// Each play lands on the script object's AudioSource: one per case with Sound 1,
				// none with Sound 0.
				Assert.True(g.GetComponent<AudioSource>().played.Count == sound, script.Name + " with Sound " + sound);
			}

		PlayerPrefs.SetInt("Sound", 1);
		var (skate, _) = Touch(typeof(SoundSkate), "Untagged", null);
		var body = skate.GetComponent<Rigidbody2D>();
		EngineLoop.Frame(0.5f);
		body.Sleep();
		EngineLoop.Frame(1);
		body.WakeUp();
		EngineLoop.Frame(1);
		// One play on start and one more when the body wakes after a sleeping frame.
		Assert.Equal(2, skate.GetComponent<AudioSource>().played.Count);
	}

	[Fact]
	public void TimedHide_AfterFiveSeconds()
	{
		var g = Live("Hint", typeof(Disapering));
		EngineLoop.Frame(4.9f);
		Assert.True(g.activeSelf);
		EngineLoop.Frame(0.2f);
		// 4.9 seconds leave it shown, and 0.2 more makes 5.1, past five, so it hides.
		Assert.False(g.activeSelf);
	}

	[Fact]
	public void CameraShake_ThenBackInPlace()
	{
		var g = Make("Camera", typeof(NewBehaviourScript));
		var home = g.transform.localPosition = new Vector3(1, 2, 3);
		g.GetComponent<NewBehaviourScript>().shakeDuration = 1;
		g.SetActive(true);
		EngineLoop.Frame(0.6f);
		// Shake lasts one second: at 0.6 s the camera is off its spot, and by 1.8 s it is back
		// exactly at (1, 2, 3).
		Assert.NotEqual(home, g.transform.localPosition);
		EngineLoop.Frame(0.6f);
		EngineLoop.Frame(0.6f);
		Assert.Equal(home, g.transform.localPosition);
	}

	[Fact]
	public void Leaderboard_SignInReportShowSignOut()
	{
		var g = Make("Check", typeof(CheckScript));
		var c = g.GetComponent<CheckScript>();
		c.leaderboard = "board";
		g.SetActive(true);
		// The first frame signs the local user in.
		EngineLoop.Frame(0.1f);
		Assert.True(Social.localUser.authenticated);
		PlayerPrefs.SetInt("BEST", 7);
		PlayerPrefs.SetInt("UpdateScore", 1);
		PlayerPrefs.SetInt("ShowLeader", 1);
		EngineLoop.Frame(0.1f);
		Assert.Equal(7, PlayGamesPlatform.Instance.scores["board"]);
		// Best 7 with both requests raised: one frame reports 7, shows the board once and clears
		// both flags.
		Assert.Equal((1, 0, 0), (Logged("Leaderboard board: best 7"), Pref("UpdateScore"), Pref("ShowLeader")));
		c.OnLogOut();
		Assert.False(Social.localUser.authenticated);
	}

	[Fact]
	public void Leaderboard_NoReportWhileSignedOut()
	{
		var c = Live("Check", typeof(CheckScript)).GetComponent<CheckScript>();
		// No frame has run, so nobody is signed in and no "Update Score" line is written.
		c.OnAddScoreToLeaderBorad();
		Assert.Equal(0, Logged("Update Score"));
	}

	[Fact]
	public void RemoveAds_StoreDeclinesAndOnlyADeliveredPurchaseCounts()
	{
		var p = Live("Shop", typeof(Purchase)).GetComponent<Purchase>();
		EngineLoop.Frame(0.1f);
		// The store declines both purchases, and Purchase logs each failure with the product's id.
		p.BuyNonConsumable();
		p.BuySubscription();
		Assert.Equal(1, Logged("'" + Purchase.kProductIDNonConsumable + "', PurchaseFailureReason: PaymentDeclined"));
		Assert.Equal(1, Logged("'com.unity3d.subscription.original', PurchaseFailureReason: PaymentDeclined"));
		Assert.Equal(0, Pref("RemoveAds"));
		// A purchase handed straight to ProcessPurchase sets RemoveAds, even with an empty
		// store-specific id.
		p.ProcessPurchase(new PurchaseEventArgs(new Product(new ProductDefinition(Purchase.kProductIDNonConsumable, ""), true)));
		Assert.Equal(1, Pref("RemoveAds"));
		// Restore is reached on iPhone, and the store answers true at once.
		Application.platform = RuntimePlatform.IPhonePlayer;
		p.RestorePurchases();
		Assert.Equal(1, Logged("RestorePurchases continuing: True"));
	}

	[Fact]
	public void Purchase_NotInitializedUnknownProductOrNotApple()
	{
		// Left inactive with no frame run, so the store stays uninitialized until
		// InitializePurchasing is called by hand.
		var p = Make("Shop", typeof(Purchase)).GetComponent<Purchase>();
		p.BuyNonConsumable();
		Assert.Equal(1, Logged("BuyProductID FAIL. Not initialized."));
		p.InitializePurchasing();
		p.ProcessPurchase(new PurchaseEventArgs(new Product(new ProductDefinition("other", "other"), true)));
		Assert.Equal(1, Logged("Unrecognized product: 'other'"));
		// An unknown id is logged and leaves RemoveAds unset, not even 0.
		Assert.False(PlayerPrefs.HasKey("RemoveAds"));
		// Reset leaves the platform at Android, so restore is refused.
		p.RestorePurchases();
		Assert.Equal(1, Logged("Not supported on this platform"));
	}

	[Fact]
	public void InterstitialAds_LoadShowReloadAndStay()
	{
		var g = Make("Ads", typeof(googleads));
		g.GetComponent<googleads>().AddInterstitial = "unit";
		g.SetActive(true);
		PlayerPrefs.SetInt("adds", 1);
		EngineLoop.Frame(0.1f);
		// The ads object stays in the scene after showing an ad.
		Assert.Contains(g, EngineLoop.scene);
		PlayerPrefs.SetInt("dst", 1);
		EngineLoop.Frame(0.1f);
		PlayerPrefs.SetInt("adds", 1);
		EngineLoop.Frame(0.1f);
		// After dst is raised, a second adds request is answered too: two loads and two closes in
		// all, with both flags cleared.
		Assert.Equal((2, 2, 0, 0), (Logged("HandleInterstitialLoaded."), Logged("HandleOnInterstitialClosed"), Pref("adds"), Pref("dst")));
	}

	[Fact]
	public void InterstitialAds_FailedToLoadOrRemoved()
	{
		Live("Ads", typeof(googleads));
		PlayerPrefs.SetInt("adds", 1);
		EngineLoop.Frame(0.1f);
		// Without an ad unit id, loading fails: the message is logged, the ad reports not ready,
		// and adds is still cleared.
		Assert.Equal((1, 1, 0), (Logged("HandleInterstitial message: "), Logged("not ready yet."), Pref("adds")));

		EngineLoop.Reset();
		PlayerPrefs.SetInt("RemoveAds", 1);
		var g = Make("Ads", typeof(googleads));
		g.GetComponent<googleads>().AddInterstitial = "unit";
		g.SetActive(true);
		EngineLoop.Frame(0.1f);
		Assert.Equal(0, Logged("HandleInterstitialLoaded"));
		// With RemoveAds set, nothing loads, and the object is gone after the first frame.
		Assert.DoesNotContain(g, EngineLoop.scene);
	}

	[Fact]
	public void Levels_SavedCountShowsAndTheLastGoesBackToTheFirst()
	{
		PlayerPrefs.SetInt("Count", 59);
		var m = Master();
		Assert.True(m.Levels[59].activeSelf);
		m.NextLevel();
		// Count 59 shows index 59; NextLevel from there wraps to 0, not 60.
		Assert.Equal(0, Pref("Count"));
	}
}
