/*
 * The world tests load a level, fire collisions and triggers at buildings, cars and the enemy
 * through Play, and press the camera button. They check GameManager counters, the coins saved in
 * PlayerPrefs, objects that are spawned or destroyed, and effects that start playing. splineMove,
 * from SWS, is the car mover whose paused flag shows that a car has stopped.
 */
using UnityEngine;
using UnityEngine.UI;
using SWS;
using Xunit;

// The camera button, buildings, cars and the enemy.
public class WorldTests
{
	[Fact]
	public void CameraButtonTurnsByAGrowingAngle()
	{
		Play.Load(1);
		Play.Frames(1);
		Transform camera = Play.Find("Main Camera").transform;
		// The first press turns 20 degrees at an even rate over 1.5 seconds (75 frames), so after
		// 40 frames the angle is 20 × 40 / 75 ≈ 10.67. The second press turns 40 more, to 60.
		Play.Click("GameLogic", "cameraBtn");
		Play.Frames(40);
		Assert.Equal(20 * 40 / 75f, camera.localEulerAngles.y, 2);
		Play.Frames(40);
		Assert.Equal(20, camera.localEulerAngles.y, 2);
		Play.Click("GameLogic", "cameraBtn");
		Play.Frames(80);
		Assert.Equal(60, camera.localEulerAngles.y, 2);
	}

	[Fact]
	public void CameraAngleTurnsBackAfter340()
	{
		Play.Load(1);
		Play.Frames(1);
		// Each press gets 80 frames to finish its turn. The first 17 presses take steps of 20 up
		// to 340, which sum to 3060, and the whole run sums to 3720, or 120 degrees after
		// wrapping.
		for (int i = 0; i < 19; i++)
		{
			Play.Click("GameLogic", "cameraBtn");
			Play.Frames(80);
		}
		// 20 + 40 + ... + 340, then 340 again, then 320 on the way back.
		Assert.Equal((3060 + 340 + 320) % 360, Play.Find("Main Camera").transform.localEulerAngles.y, 2);
	}

	[Fact]
	public void RammingABuildingBreaksIt()
	{
		Play.Load(1);
		// 100 saved coins plus 30 for the car and 30 for the building make 160. The building alone
		// puts 30 in hurdlesMoney and in CoinsVal.
		PlayerPrefs.SetInt("TotalCoins", 100);
		Play.Frames(1);
		// A car's reward saved before the building is kept.
		Play.Collide("Car1", "Player");
		Play.Collide("Building1", "Player");
		Assert.Equal(30, GameManager.Instance.hurdlesMoney);
		Assert.Equal("30", Play.Get<Text>("CoinsVal").text);
		Assert.Equal(160, PlayerPrefs.GetInt("TotalCoins"));
		Assert.Equal(new Vector3(10, -1.17f, 10), Play.Find("BrokenBuilding(Clone)").transform.position);
		Assert.True(Play.Get<Rigidbody>("Building1").isKinematic);
		Assert.True(Play.Get<ParticleSystem>("BuildingParticle1").isPlaying);
		Assert.True(Play.Get<AudioSource>("carCrash").isPlaying);
		// The broken building is still there 60 frames (1.2 seconds) after the hit and gone by 70
		// frames.
		Play.Frames(60);
		Assert.NotNull(Play.Find("Building1"));
		Play.Frames(10);
		Assert.Null(Play.Find("Building1"));
	}

	[Fact]
	public void OnlyThePlayerBreaksABuilding()
	{
		Play.Load(1);
		Play.Frames(1);
		// The enemy hitting a building gives no money and leaves it non-kinematic.
		Play.Collide("Building2", "Enemy");
		Assert.Equal(0, GameManager.Instance.hurdlesMoney);
		Assert.False(Play.Get<Rigidbody>("Building2").isKinematic);
	}

	[Fact]
	public void SmashingACarCountsAndWrecksIt()
	{
		Play.Load(1);
		Play.Frames(1);
		// One smash counts a checkpoint, pays 30 coins, stops the car's spline, drops it under
		// gravity and plays the wreck's effects. The car's body and its minimap mark are gone a
		// frame later.
		Play.Collide("Car1", "Player");
		Assert.Equal(1, GameManager.Instance.levelCheckPoints);
		Assert.Equal(30, PlayerPrefs.GetInt("TotalCoins"));
		Assert.Equal("30", Play.Get<Text>("CoinsVal").text);
		Assert.True(Play.Find("Car1Wreck").activeSelf);
		Assert.True(Play.Get<ParticleSystem>("explosionEffect").isPlaying);
		Assert.Equal(Play.Find("Car1").transform.position, Play.Find("explosionEffect").transform.position);
		Assert.True(Play.Find("CarParticle").activeSelf && Play.Get<ParticleSystem>("CarParticle").isPlaying);
		Assert.True(Play.Get<AudioSource>("carDestruction").isPlaying);
		Assert.True(Play.Get<splineMove>("Car1").paused);
		Assert.True(Play.Get<Rigidbody>("Car1").useGravity);
		Play.Frames(1);
		Assert.Null(Play.Find("Car1Body"));
		Assert.Null(Play.Get<bl_MiniMapItem>("Car1"));
	}

	[Fact]
	public void CarsCountOnceAndOnlyOnceDrivingStarts()
	{
		Play.Load(3);
		Play.Frames(1);
		// On level 3 cars count nothing until driving starts, and after that a car hit again a
		// frame later still counts once.
		Play.Collide("Car1", "Player");
		Assert.Equal(0, GameManager.Instance.levelCheckPoints);
		Assert.Equal(0, PlayerPrefs.GetInt("TotalCoins"));
		GameManager.Instance.isStartDriving = true;
		Play.Collide("Car1", "Player");
		Play.Frames(1);
		Play.Collide("Car1", "Player");
		Assert.Equal(1, GameManager.Instance.levelCheckPoints);
		Assert.Equal(30, PlayerPrefs.GetInt("TotalCoins"));
	}

	[Fact]
	public void EnemyFacesThePlayerAndDiesAtTheFourthHit()
	{
		Play.Load(4);
		Play.Frames(1);
		// After the first frame of level 4 the enemy is turned 180 degrees, toward the player.
		Assert.Equal(180, Play.Find("Enemy").transform.localEulerAngles.y, 3);
		// Three hits shrink the life bar to 0.1 across without counting, and the fourth kills the
		// enemy, counts a checkpoint and removes it a frame later.
		for (int i = 0; i < 3; i++)
			Play.Trigger("Enemy", "fire");
		Assert.Equal(0.1f, Play.Find("EnemyLife").transform.localScale.x, 3);
		Assert.Equal(0, GameManager.Instance.levelCheckPoints);
		Play.Trigger("Enemy", "fire");
		Assert.Equal(1, GameManager.Instance.levelCheckPoints);
		Play.Frames(1);
		Assert.Null(Play.Find("Enemy"));
	}

	[Fact]
	public void EnemyKillsCountOnLevelThreeButNotSix()
	{
		foreach (int level in new[] { 3, 6 })
		{
			// Each pass reloads its level, so the count starts at zero. Four hits kill the enemy
			// on both levels, but only level 3 counts the kill.
			Play.Load(level);
			Play.Frames(1);
			for (int i = 0; i < 4; i++)
				Play.Trigger("Enemy", "fire");
			Play.Frames(1);
			Assert.Null(Play.Find("Enemy"));
			Assert.Equal(level == 3 ? 1 : 0, GameManager.Instance.levelCheckPoints);
		}
	}
}
