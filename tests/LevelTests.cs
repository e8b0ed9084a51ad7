using UnityEngine;
using Xunit;

public class LevelTests {
	public LevelTests () {
		new GAMEStates().resetvalue();
		DeadEnemyCountScritp.totalEnimies = 5;
		Level.Load();
	}

	static int Enemies () {
		return GameObject.FindGameObjectsWithTag("Enemy").Length;
	}

	[Fact]
	public void EnemiesSpawnAndPauseHoldsThem () {
		Assert.Equal(1, Enemies());
		Level.Run("wait 198");
		Assert.Equal(1, Enemies());
		Level.Run("wait 1");
		Assert.Equal(2, Enemies());
	}
}
