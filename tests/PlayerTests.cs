/*
 * The player tests load a level, steer the goat by setting Input axes and buttons, hit it through
 * triggers and messages, and check its position, the clip playing on the PlayerModel Animation,
 * the GameManager flags, the health slider and the cameras. Each frame is 0.02 seconds, so frame
 * counts stand for times, with 50 frames making one second. Level 1 gives the walking Player and
 * level 5 the Flying object with its aim behaviour.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// What the goat does, and what happens to it.
public class PlayerTests
{
	/// <summary>
	/// The tests ask this Animation which clip is playing.
	/// </summary>
	static Animation Model()
	{
		return Play.Get<Animation>("PlayerModel");
	}

	// Hits the Player with a new shot of that tag.
	static void Shoot(string tag)
	{
		// Play.Trigger needs an object already in the scene. This builds a new one with only a tag
		// and a Collider, so any tag can be tried on the Player.
		GameObject shot = new GameObject("shot") { tag = tag };
		Play.Find("Player").SendMessage("OnTriggerEnter", shot.AddComponent<Collider>());
	}

	[Fact]
	public void RamAttackPlaysThenIdles()
	{
		Play.Load(1);
		Play.Frames(1);
		Play.Click("GameLogic", "Attack");
		Assert.True(Model().IsPlaying("ramAttack"));
		Assert.True(GameManager.Instance.isAttack && GameManager.Instance.isCaught);
		// After the click, 59 frames leave the ram running and the 60th ends it, so the ram lasts
		// 60 × 0.02 = 1.2 seconds.
		Play.Frames(59);
		Assert.True(GameManager.Instance.isAttack);
		Play.Frames(1);
		Assert.False(GameManager.Instance.isAttack || GameManager.Instance.isCaught);
		Assert.True(Model().IsPlaying("idleEat"));
	}

	[Fact]
	public void AttacksHoldTheGoatAndDoNothingWhenPaused()
	{
		Play.Load(1);
		Play.Frames(1);
		// Forward input is held through the ram to show that attacking keeps the goat in place.
		Input.SetAxis("Vertical", 1);
		Play.Click("GameLogic", "Attack");
		Vector3 start = Play.Find("Player").transform.position;
		Play.Frames(30);
		// A second ram halfway through does not restart the first, which still ends 60 frames
		// after the click.
		Play.Click("GameLogic", "Attack");
		Play.Frames(30);
		Assert.Equal(start, Play.Find("Player").transform.position);
		Assert.False(GameManager.Instance.isAttack);
		// A second ram would have ended here with "idleEat".
		Play.Frames(30);
		// The forward input is still held, so once the ram is over the goat runs.
		Assert.True(Model().IsPlaying("run1"));
		// While paused, neither Attack message starts an attack or turns on the front camera.
		Play.Click("GameLogic", "pauseBtn");
		Play.Click("GameLogic", "Attack");
		Play.Click("Player", "Attack");
		Assert.False(GameManager.Instance.isAttack || GameManager.Instance.isCaught);
		Assert.False(Play.Get<Camera>("FrontCamera").enabled);
	}

	[Fact]
	public void GoatWalksRunsAndTurns()
	{
		Play.Load(1);
		Play.Frames(1);
		Transform goat = Play.Find("Player").transform;
		Vector3 start = goat.position;
		Input.SetAxis("Vertical", 1);
		// With nothing below it, the goat falls 2 × 9.81 × 0.02 = 0.3924 per frame in every one of
		// the 11 frames, 4.3164 in all, at a fixed rate rather than speeding up.
		Play.Frames(11);
		// The axis is read after the move, so the first frame does not go forward.
		Assert.Equal(start.z + 10 * 4.5f * 0.02f, goat.position.z, 3);
		Assert.Equal(start.y - 11 * 2 * 9.81f * 0.02f, goat.position.y, 3);
		Assert.True(Model().IsPlaying("run1"));
		// Half forward input plays the walk clip. Full turn input for 10 frames gives 15 degrees,
		// a rate of 75 degrees per second.
		Input.SetAxis("Vertical", 0.5f);
		Input.SetAxis("Horizontal", 1);
		Play.Frames(10);
		Assert.Equal(15, goat.localEulerAngles.y, 3);
		Assert.True(Model().IsPlaying("walk"));
		Input.SetAxis("Vertical", 0);
		Input.SetAxis("Horizontal", 0);
		// With no input, the idle clip "Take 001" plays.
		Play.Frames(1);
		Assert.True(Model().IsPlaying("Take 001"));
	}

	[Fact]
	public void BiteShowsTheFrontCameraForASecond()
	{
		Play.Load(1);
		Play.Frames(1);
		// The bite shows the front camera for one second: it is on after the first frame, and
		// after 50 frames in all the main camera and the idle clip are back.
		Play.Click("Player", "Attack");
		Play.Frames(1);
		Assert.True(Play.Get<Camera>("FrontCamera").enabled);
		Assert.False(Play.Get<Camera>("Main Camera").enabled);
		Assert.True(Model().IsPlaying("bite"));
		Play.Frames(49);
		Assert.False(Play.Get<Camera>("FrontCamera").enabled);
		Assert.True(Play.Get<Camera>("Main Camera").enabled);
		Assert.True(Model().IsPlaying("idle"));
	}

	[Fact]
	public void CheckpointCountsOnce()
	{
		Play.Load(1);
		Play.Frames(1);
		// Reaching the same checkpoint twice counts it only once.
		Play.Trigger("Player", "dest");
		Play.Trigger("Player", "dest");
		Assert.Equal(1, GameManager.Instance.levelCheckPoints);
	}

	[Fact]
	public void EnteringTheGoatCarStartsDriving()
	{
		Play.Load(3);
		Play.Frames(1);
		// Entering the car starts a fade to 1, swaps the goat's controls for the car's and points
		// the minimap at COM, all at once.
		Play.Trigger("Player", "goatCar");
		Assert.Equal(1, Fader.Instance.targetAlpha);
		Assert.False(Play.Find("AttackButton").activeSelf || Play.Find("GoatControls").activeSelf);
		Assert.True(Play.Find("CarControls").activeSelf);
		Assert.Same(Play.Find("COM"), Play.Get<bl_MiniMap>("MiniMap").m_Target);
		// goatCar, the trigger, is destroyed after a frame. goatcar, the car, is driven only after
		// 25 frames (half a second), when the fade returns to 0.
		Play.Frames(1);
		Assert.Null(Play.Find("goatCar"));
		Assert.False(GameManager.Instance.isStartDriving);
		Play.Frames(24);
		Assert.Equal(0, Fader.Instance.targetAlpha);
		Assert.False(Play.Get<Rigidbody>("goatcar").isKinematic);
		Assert.Same(Play.Find("goatcar"), Play.Get<RCC_Camera>("RCC_Car Camera").playerCar);
		Assert.True(GameManager.Instance.isStartDriving);
		Assert.True(Play.Get<CarPoint>("Car1").enabled && Play.Get<CarPoint>("Car2").enabled);
	}

	[Fact]
	public void ShotTakesHealth()
	{
		Play.Load(1);
		Play.Frames(1);
		Play.Trigger("Player", "bullet");
		// On level 1 a bullet takes 0.6 from the full 10, and the bullet is gone a frame later.
		Assert.Equal(9.4f, Play.Get<Slider>("Health").value, 3);
		Play.Frames(1);
		Assert.Null(Play.Find("bullet"));
	}

	[Fact]
	public void ShotsFromLevelThreeHurtByKindAndCharacterAndKillAtOne()
	{
		Play.Load(3);
		Play.Frames(1);
		Slider health = Play.Get<Slider>("Health");
		Shoot("bullet");
		Shoot("TankBullet");
		// With character 2 a bullet takes 0.6 and a tank shot 1.2. With character 1 they take 2.2
		// and 2.9, so 8.2 − 2.2 − 2.9 = 3.1.
		Assert.Equal(10 - 0.6f - 1.2f, health.value, 3);
		GameManager.Instance.selectedPlayer = 1;
		Shoot("bullet");
		Shoot("TankBullet");
		Assert.Equal(10 - 1.8f - 2.2f - 2.9f, health.value, 3);
		// At health 1 a bullet leaves the slider at 1 and kills the goat instead. The goat then
		// stays in place for the following frames.
		health.value = 1;
		Shoot("bullet");
		Assert.Equal(1, health.value);
		Assert.True(Model().IsPlaying("die") && GameManager.Instance.isGameOver);
		Assert.True(Play.Find("LevelFail").activeSelf);
		Assert.False(Play.Get<AudioSource>("bgmusic").isPlaying);
		Assert.True(Play.Get<AudioSource>("gameplay_dino_death").isPlaying);
		Vector3 dead = Play.Find("Player").transform.position;
		Play.Frames(5);
		Assert.Equal(dead, Play.Find("Player").transform.position);
	}

	[Fact]
	public void AimTurnsTheFlyingGoatWithTheCamera()
	{
		Play.Load(5);
		Play.Frames(1);
		GameObject flying = Play.Find("Flying");
		AimBehaviour aim = flying.GetComponent<AimBehaviour>();
		// The camera faces 90 degrees, and Aim is held for two frames so that a fixed update runs
		// while aiming.
		Play.Find("Main Camera").transform.localEulerAngles = new Vector3(0, 90, 0);
		Input.SetButton("Aim", true);
		Play.Frames(2);
		Assert.True(flying.GetComponent<BasicBehaviour>().IsCurrentBehaviour(aim.behaviourCode));
		Assert.True(flying.GetComponent<Animator>().GetBool(Animator.StringToHash("Aim")));
		Assert.False(aim.canSprint);
		// Slerp from 0 to 90 by 15 x 0.02 in the one fixed update since aim began.
		Assert.Equal(27, flying.transform.localEulerAngles.y, 3);
		// Fire3 while aiming flips the camera offset from 0.8 to −0.8.
		Input.SetButton("Fire3", true);
		Play.Frames(1);
		Assert.Equal(-0.8f, aim.aimCamOffset.x);
	}

	[Fact]
	public void ReleasingAimUnregistersItAndFire3FlipsOnlyWhileAiming()
	{
		Play.Load(5);
		Play.Frames(1);
		GameObject flying = Play.Find("Flying");
		AimBehaviour aim = flying.GetComponent<AimBehaviour>();
		Input.SetButton("Aim", true);
		Play.Frames(1);
		// Aim is held for one frame and released for the next, which undoes registration, the Aim
		// animator flag and the sprint block.
		Input.SetButton("Aim", false);
		Play.Frames(1);
		Assert.False(flying.GetComponent<BasicBehaviour>().IsCurrentBehaviour(aim.behaviourCode));
		Assert.False(flying.GetComponent<Animator>().GetBool(Animator.StringToHash("Aim")));
		Assert.True(aim.canSprint);
		// Without aim, Fire3 leaves the offset at 0.8.
		Input.SetButton("Fire3", true);
		Play.Frames(1);
		Assert.Equal(0.8f, aim.aimCamOffset.x);
	}
}
