/*
 * Tests the level end to end. The constructor resets the shared statics and reloads Game; each
 * test then types commands through Level.Run and reads objects and statics back.
 */
using UnityEngine;
using Xunit;

// One class, so that the tests, which share the engine's static state, never run at the same time.
public class LevelTests {
	/// <summary>
	/// resetvalue leaves totalEnimies alone, and the menu test leaves it at 7, so it is set back to
	/// 5 here.
	/// </summary>
	public LevelTests () {
		new GAMEStates().resetvalue();
		DeadEnemyCountScritp.totalEnimies = 5;
		Level.Load();
	}

	static GameObject Player () { return GameObject.FindWithTag("Player"); }
	static GAMEStates States () { return Player().GetComponent<ButtonsRaycasting>().script.GetComponent<GAMEStates>(); }
	static GunHanddle Guns () { return Player().GetComponent<GunHanddle>(); }
	static GameObject View (string name) { return Player().transform.FindChild("FPSmain").FindChild(name).gameObject; }
	static int Enemies () { return GameObject.FindGameObjectsWithTag("Enemy").Length; }

	[Fact]
	public void EnemiesSpawn199FramesApartAndPauseHoldsThem () {
		Assert.Equal(1, Enemies());
		Level.Run("wait 99");
		Level.Run("click pause");
		Assert.True(States().pausemenu.activeSelf);
		Level.Run("wait 300");
		Level.Run("click resume");
		Level.Run("wait 98");
		Assert.Equal(1, Enemies());
		Level.Run("wait 1");
		Assert.Equal(2, Enemies());
	}

	[Fact]
	public void BulletsCostHealthUnlessThePlayerSits () {
		Level.Run("wait 130");
		Assert.Equal(PlayerHealthScript.fullhealth - 1, PlayerHealthScript.playerhealth);
		Level.Run("click updown");
		Assert.True(View("eCamera").activeSelf && !View("FPSCamera").activeSelf && !View("GunView").activeSelf);
		Level.Run("wait 130");
		Assert.Equal(PlayerHealthScript.fullhealth - 1, PlayerHealthScript.playerhealth);
		Level.Run("click updown");
		Assert.True(!View("eCamera").activeSelf && View("FPSCamera").activeSelf && View("GunView").activeSelf);
	}

	[Fact]
	public void DragTurnsThePlayerWithinTheYawLimits () {
		Level.Run("drag 100 -20");
		Assert.Equal(new Vector3(1, 50, 0), Player().transform.localEulerAngles);
		foreach(float yaw in new float[] { 19, 101 }){
			float back = yaw < 20 ? 100 : -100;
			Player().transform.localEulerAngles = new Vector3(0, yaw, 0);
			Level.Run($"drag {-back} 0");
			Assert.Equal(yaw, Player().transform.localEulerAngles.y, 3);
			Level.Run($"drag {back} 0");
			Assert.Equal(yaw + back * 0.05f, Player().transform.localEulerAngles.y, 3);
		}
	}

	[Fact]
	public void ShootKillsTheEnemyAheadUntilTheGoal () {
		Level.Run("shoot");
		Level.Run("shoot");
		Assert.Equal(1, DeadEnemyCountScritp.deadEnimies);
		DeadEnemyCountScritp.deadEnimies = 4;
		Level.Run("wait 199");
		Level.Run("shoot");
		Assert.False(Guns().Guns[0].Active || Guns().Guns[1].Active);
		Level.Run("wait 1");
		Level.Run("shoot");
		Assert.Equal(5, DeadEnemyCountScritp.deadEnimies);
	}

	[Fact]
	public void GunchangeWrapsAndZoomToggles () {
		Level.Run("click gunchange");
		Assert.True(Guns().Guns[1].Active && !Guns().Guns[0].Active);
		Level.Run("click gunchange");
		Assert.True(Guns().Guns[0].Active && !Guns().Guns[1].Active);
		Level.Run("click zoom");
		Assert.Equal(30, View("FPSCamera").GetComponent<Camera>().fieldOfView);
		Level.Run("click zoom");
		Assert.Equal(60, View("FPSCamera").GetComponent<Camera>().fieldOfView);
	}

	[Fact]
	public void MenuButtonsReloadOrLeave () {
		Level.Run("click exit");
		Assert.True(States().exitmenu.activeSelf);
		Level.Run("click no");
		Assert.False(States().exitmenu.activeSelf);
		Level.Run("shoot");
		GameObject player = Player();
		Level.Run("click next");
		Level.Run("wait 1");
		Assert.True(Player() != player && DeadEnemyCountScritp.deadEnimies == 0 && DeadEnemyCountScritp.totalEnimies == 7);
		player = Player();
		Level.Run("click pause");
		Level.Run("click restart");
		Level.Run("wait 1");
		Assert.True(Player() != player && !GAMEStates.ispauseActive);
		Level.Run("click pause");
		Level.Run("click menu");
		Level.Run("wait 1");
		Assert.Equal("ManuScene", Application.loadedLevelName);
		Level.Load();
		Level.Run("click exit");
		Level.Run("click yes");
		Level.Run("wait 1");
		Assert.Equal("ManuScene", Application.loadedLevelName);
	}

	[Fact]
	public void ZoomDeltaStaysWithinTheList () {
		EnemyGunScript gun = new EnemyGunScript();
		gun.ZoomFOVLists = new float[] { 30, 20 };
		gun.ZoomDelta(1);
		gun.ZoomDelta(1);
		Assert.Equal(1, gun.IndexZoom);
		gun.ZoomDelta(0);
		gun.ZoomDelta(-1);
		Assert.Equal(0, gun.IndexZoom);
		gun.ZoomFOVLists = new float[0];
		gun.ZoomDelta(1);
		Assert.Equal(0, gun.IndexZoom);
	}
}
