/*
 * Drives a Program through Command lines as a player would, then checks the static counters, the
 * scene's objects and what they show. Each test gets a fresh Program. Time, Input, the scene, the
 * pool and the counters are static, so the assembly attribute runs the tests one at a time.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// One short test for each thing the game does, through the start as a player drives it, then the
/// rules those rest on.
/// Each test begins from a fresh start.
/// </summary>
public class GameTests
{
	readonly Program game;

	public GameTests()
	{
		// A new process starts the shared scroll count at 0.
		Look.ScrollCnt = 0;
		game = new Program();
	}

	void Play(params string[] lines)
	{
		foreach (string line in lines)
		{
			game.Command(line);
		}
	}

	/// <summary>
	/// Matches exact names, so clones are asked for with "(Clone)"; inactive pooled objects are
	/// left out.
	/// </summary>
	static GameObject[] All(string name)
	{
		return GameObject.scene.Where(obj => obj.active && obj.name == name).ToArray();
	}

	/// <summary>
	/// Throws if no active object has that name or it has no texture.
	/// </summary>
	static string Shown(string name)
	{
		return GameObject.Find(name).GetComponent<Renderer>().material.mainTexture.name;
	}

	static string Icon()
	{
		return GameObject.Find("WeaponIcon").GetComponent<GUITexture>().texture.name;
	}

	[Fact]
	public void SoundBirdClicksFlipTheSound()
	{
		// The sound bird at (2,0); each click is expected to flip its texture and the particle.
		Play("click 2 0");
		Assert.Equal("OffSoundBird", Shown("SoundBird"));
		Assert.Null(GameObject.Find("SoundParticle"));
		Play("click 2 0");
		Assert.Equal("OnSoundBird", Shown("SoundBird"));
		Assert.NotNull(GameObject.Find("SoundParticle"));
	}

	[Fact]
	public void PlayButtonStartsThePlayScene()
	{
		// Leftover values that entering the play scene is expected to replace with 600, level 1
		// and score 0.
		Ball.myTime = 7;
		Ball.levelCnt = 5;
		BirdAnimation.scrCnt = -300;
		Play("click 0 0");
		Assert.Equal(600, Ball.myTime);
		Assert.Equal(1, Ball.levelCnt);
		Assert.Equal(0, BirdAnimation.scrCnt);
		Assert.NotNull(GameObject.Find("FrontWall"));
		Assert.Null(GameObject.Find("PlayButton"));
	}

	[Fact]
	public void AMinuteOfPlayGivesLevelTwo()
	{
		// The countdown is expected to fall 61, from 600 to 539, which is expected to be level 2.
		Play("click 0 0", "wait 61");
		Assert.Equal(539, Ball.myTime);
		Assert.Equal(2, Ball.levelCnt);
		Assert.Equal("SeccondBack", Shown("FrontWall"));
	}

	[Fact]
	public void ReplayStartsAFreshPlayScene()
	{
		Play("click 0 0", "wait 5");
		GameObject[] old = GameObject.scene.ToArray();
		BirdAnimation.scrCnt = -100;
		// The old scene's objects are expected to compare equal to null and the counters to be set
		// again.
		Play("send LevelChange LoadLevel1", "wait 0.1");
		Assert.Equal(600, Ball.myTime);
		Assert.Equal(0, BirdAnimation.scrCnt);
		Assert.All(old, obj => Assert.True(obj == null));
		Assert.NotNull(GameObject.Find("FrontWall"));
	}

	[Fact]
	public void BirdsComeEveryThreeSecondsAtTheSpawner()
	{
		// One bird within two seconds and a second after three more, both at the spawner's x of
		// 10.
		Play("click 0 0", "wait 2");
		Assert.Single(All("Bird1(Clone)"));
		Play("wait 3");
		Assert.Equal(2, All("Bird1(Clone)").Length);
		Assert.All(All("Bird1(Clone)"), bird => Assert.Equal(10f, bird.transform.position.x));
	}

	[Fact]
	public void HelicoptersFlyLeftAndCycleTheirTextures()
	{
		Play("click 0 0", "wait 2");
		GameObject heli = Assert.Single(All("Heli(Clone)"));
		float x = heli.transform.position.x;
		string texture = Shown("Heli(Clone)");
		// Half a second later the helicopter is expected 0.5 units further left, with another
		// texture.
		Play("wait 0.5");
		Assert.Equal(x - 0.5f, heli.transform.position.x, 3);
		Assert.NotEqual(texture, Shown("Heli(Clone)"));
	}

	[Fact]
	public void AStoneOnAHelicopterCostsAHundred()
	{
		Play("click 0 0", "wait 2");
		GameObject heli = GameObject.Find("Heli(Clone)");
		// The stone lies at distance 0 from the helicopter, so Frame sends OnTriggerEnter to both.
		Play("put Ston " + heli.transform.position.x + " " + heli.transform.position.y);
		Assert.Equal(-100, BirdAnimation.scrCnt);
		Assert.False(heli.active);
		Assert.Equal("-100", GameObject.Find("ScoreText(Clone)").GetComponent<TextMesh>().text);
		Assert.NotNull(GameObject.Find("OuterCore(Clone)"));
		Assert.NotNull(GameObject.Find("Smoke(Clone)"));
	}

	[Fact]
	public void TheTurretFollowsTheMouse()
	{
		Play("click 0 0", "move 92 97");
		Assert.Equal(-185f, GameObject.Find("Turret").transform.rotation.z, 3);
	}

	[Fact]
	public void AScrollStepChoosesTheNextWeapon()
	{
		Play("click 0 0", "scroll");
		Assert.Equal("Grened", Icon());
	}

	[Fact]
	public void AClickFiresTheRifle()
	{
		Play("click 0 0", "click 5 5");
		Assert.Single(All("Shot(Clone)"));
	}

	[Fact]
	public void TheCeilingRemovesBalloons()
	{
		// Both balloons are put at the ceiling's own position, (0,6).
		Play("click 0 0", "put Ballon1 0 6", "put Ballon3 0 6");
		Assert.Empty(All("Ballon1(Clone)"));
		Assert.Empty(All("Ballon3(Clone)"));
	}

	[Fact]
	public void TheSunSpinsTenDegreesASecond()
	{
		Play("click 0 0", "wait 3");
		// Three seconds at ten degrees a second, turning negative about y.
		Assert.Equal(-30f, GameObject.Find("Sun").transform.rotation.y, 3);
	}

	[Fact]
	public void LevelBandsStartBelowTheirUpperEdge()
	{
		Play("click 0 0", "wait 0.1");
		// Sets the countdown directly to probe band edges: 540 is still level 1, 539 is level 2,
		// and 30 is level 10.
		Ball.myTime = 540;
		Play("wait 0.1");
		Assert.Equal(1, Ball.levelCnt);
		Ball.myTime = 539;
		Play("wait 0.1");
		Assert.Equal(2, Ball.levelCnt);
		Ball.myTime = 30;
		Play("wait 0.1");
		Assert.Equal(10, Ball.levelCnt);
		Assert.Equal(0.08008581f, GameObject.Find("Level").transform.position.x);
	}

	[Fact]
	public void TheFifthBandSpawnsBird7()
	{
		Play("click 0 0", "wait 0.1");
		Ball.myTime = 330;
		Play("wait 1");
		Assert.Single(All("Bird7(Clone)"));
	}

	[Fact]
	public void TheWeaponWrapsAfterFourSteps()
	{
		// Four steps through the four weapons come back to the first.
		Play("click 0 0", "scroll", "scroll", "scroll", "scroll");
		Assert.Equal("AssultRifle", Icon());
	}

	[Fact]
	public void AHelicopterPastTheLeftEdgeIsReused()
	{
		Play("click 0 0", "wait 2");
		GameObject first = GameObject.Find("Heli(Clone)");
		// After 25 s the first helicopter is expected despawned past the left edge, and within 11
		// s more reused at the right. The last count includes inactive clones.
		Play("wait 25");
		Assert.False(first.active);
		Play("wait 11");
		Assert.True(first.active);
		Assert.True(first.transform.position.x > 8f);
		Assert.Equal(3, GameObject.scene.Count(obj => obj.name == "Heli(Clone)"));
	}

	[Fact]
	public void TheCeilingKeepsAStoneThatCostsNothing()
	{
		Play("click 0 0", "put Ston 0 6");
		Assert.Single(All("Ston(Clone)"));
		Assert.Equal(0, BirdAnimation.scrCnt);
	}

	[Fact]
	public void ThePoolReusesOnlyLiveObjectsOfTheSameName()
	{
		// Checks the pool without a play scene: Bird1 is reused only for Bird1, once destroyed it
		// is dropped for a new clone, and an unknown name gives null.
		GameObject bird = PoolManager.Spawn("Bird1");
		PoolManager.Despawn(bird);
		Assert.NotSame(bird, PoolManager.Spawn("Bird2"));
		Assert.Same(bird, PoolManager.Spawn("Bird1"));
		Assert.True(bird.active);
		PoolManager.Despawn(bird);
		Object.Destroy(bird);
		Assert.NotSame(bird, PoolManager.Spawn("Bird1"));
		Assert.Null(PoolManager.Spawn("NoSuchPrefab"));
	}

	[Fact]
	public void TheCountdownFallsOneASecondWhileUnpausedDownToZero()
	{
		Play("click 0 0", "wait 3");
		Assert.Equal(597, Ball.myTime);
		// The countdown is expected to hold at a time scale of 0.5; the scale is restored before
		// the asserts.
		Time.timeScale = 0.5f;
		Play("wait 2");
		Time.timeScale = 1f;
		Assert.Equal(597, Ball.myTime);
		Ball.myTime = 1;
		// Counting down from 1 is expected to stop at 0.
		Play("wait 2");
		Assert.Equal(0, Ball.myTime);
	}
}
