using System;
using UnityEngine;
using Xunit;

public class CreatureTests : GameTest
{
	[Theory]
	[InlineData("Scene8", "Lion")]
	[InlineData("wolf1", "Wolf")]
	[InlineData("Bear1", "Bear")]
	public void CreatureWalksToItsTargetDiesAndLeavesDecay(string level, string name)
	{
		Run("load " + level);
		GameObject creature = Named(name);
		// Layout gives the creature a Transform, then an Animation, then the script, and only the
		// script derives from MonoBehaviour, so this finds it; dynamic covers the three script
		// types.
		dynamic script = creature.GetComponent<MonoBehaviour>();
		// Set after Awake and Start, which ran in the load's second frame.
		script.DecayDuration = 0.5f;

		// With the load's second frame this makes eleven frames, so 0.44 is 0.04 units a frame.
		Run("wait 0.2");
		Assert.Equal(0.44f, creature.transform.position.x, 3);
		Assert.Null(creature.GetComponent<Animation>().playing);

		// Thirteen frames bring x to 0.52, which is 1.98 from the trap at 2.5 and inside these
		// levels' radius of 2; at 0.48 it was still 2.02 away.
		Run("wait 0.06");
		Assert.Equal("death", creature.GetComponent<Animation>().playing);
		// Instantiate names the copy after DecayFX with "(Clone)" added.
		GameObject decay = Named("DecayFX(Clone)");
		Run("wait 0.1");
		// After five more frames there is still one copy and x is still 0.52, so a dying creature
		// neither moves nor spawns again.
		Assert.Single(Player.scene, o => o.name == "DecayFX(Clone)");
		Assert.Equal(0.52f, creature.transform.position.x, 3);

		Run("wait 0.5");
		// Read through the implicit bool, which is false once an object is destroyed.
		Assert.False(decay);
		Assert.True(creature);

		Run("wait 0.5");
		Assert.False(creature);
	}

	[Fact]
	public void EnemyRunsLevelTowardItsPointAndPicksANewOne()
	{
		Run("load Scene10");
		Enemy enemy = Find<Enemy>();
		enemy.transform.position = new Vector3(0, 5, 0);
		enemy.targetPosition = new Vector3(30, 0, 40);
		enemy.timethink = 75;

		// After 75 frames the enemy is at (2.7, 5, 3.6), 4.5 from the start along (30, 40)/50, so
		// it moves 0.06 a frame, keeps its height of 5 and counts timethink down one per frame.
		Run("wait 1.5");
		Assert.Equal("run", enemy.GetComponent<Animation>().playing);
		Vector3 position = enemy.transform.position;
		Assert.Equal((2.7f, 5f, 3.6f), (MathF.Round(position.x, 3), position.y, MathF.Round(position.z, 3)));
		float half = MathF.Atan2(30, 40) / 2;
		Quaternion rotation = enemy.transform.rotation;
		// The expected turn is atan2(30, 40) about y, or (0, sin half, 0, cos half); a dot product
		// near ±1 means the same rotation with either sign.
		Assert.True(MathF.Abs(rotation.y * MathF.Sin(half) + rotation.w * MathF.Cos(half)) > 0.999f);
		Assert.Equal(0, enemy.timethink);

		// With timethink at 0, this frame picks a new point at the enemy's height and a new
		// timethink.
		Run("wait 0.02");
		Assert.NotEqual((30f, 40f), (enemy.targetPosition.x, enemy.targetPosition.z));
		Assert.InRange(enemy.targetPosition.x, -200, 199);
		Assert.InRange(enemy.targetPosition.z, -200, 199);
		Assert.Equal(5, enemy.targetPosition.y);
		Assert.InRange(enemy.timethink, 100, 499);
	}

	[Theory]
	// The first target's radius: 2 in these levels, 1 in the others.
	[InlineData("Scene8", typeof(StagScript), "target_one", 1.5f, true)]
	[InlineData("Scene10", typeof(StagScript), "target_one", 1.5f, false)]
	[InlineData("Scene11", typeof(StagScript), "target_one", 1.5f, false)]
	[InlineData("Scene12", typeof(StagScript), "target_one", 1.5f, false)]
	[InlineData("Scene13", typeof(StagScript), "target_one", 1.5f, true)]
	[InlineData("Scene14", typeof(StagScript), "target_one", 1.5f, true)]
	[InlineData("wolf1", typeof(StagWolfScript), "target_one", 1.5f, true)]
	[InlineData("wolf2", typeof(StagWolfScript), "target_one", 1.5f, false)]
	[InlineData("wolf3", typeof(StagWolfScript), "target_one", 1.5f, false)]
	[InlineData("wolf4", typeof(StagWolfScript), "target_one", 1.5f, false)]
	[InlineData("wolf5", typeof(StagWolfScript), "target_one", 1.5f, true)]
	[InlineData("wolf6", typeof(StagWolfScript), "target_one", 1.5f, true)]
	[InlineData("Bear1", typeof(StagBearScript), "target_one", 1.5f, true)]
	[InlineData("Bear2", typeof(StagBearScript), "target_one", 1.5f, false)]
	[InlineData("Bear3", typeof(StagBearScript), "target_one", 1.5f, false)]
	[InlineData("Bear4", typeof(StagBearScript), "target_one", 1.5f, false)]
	[InlineData("Bear5", typeof(StagBearScript), "target_one", 1.5f, true)]
	[InlineData("Bear6", typeof(StagBearScript), "target_one", 1.5f, true)]
	// The targets each level checks: two, four or five.
	[InlineData("Scene12", typeof(StagScript), "target_three", 0f, false)]
	[InlineData("Scene13", typeof(StagScript), "target_four", 0.9f, true)]
	[InlineData("Scene13", typeof(StagScript), "target_five", 0f, false)]
	[InlineData("Scene14", typeof(StagScript), "target_five", 0.9f, true)]
	[InlineData("wolf3", typeof(StagWolfScript), "target_three", 0f, false)]
	[InlineData("wolf5", typeof(StagWolfScript), "target_four", 0.9f, true)]
	[InlineData("wolf5", typeof(StagWolfScript), "target_five", 0f, false)]
	[InlineData("wolf6", typeof(StagWolfScript), "target_five", 0.9f, true)]
	[InlineData("Bear2", typeof(StagBearScript), "target_three", 0f, false)]
	[InlineData("Bear5", typeof(StagBearScript), "target_four", 0.9f, true)]
	[InlineData("Bear5", typeof(StagBearScript), "target_five", 0f, false)]
	[InlineData("Bear6", typeof(StagBearScript), "target_five", 0.9f, true)]
	// No target checks in a level the script does not name.
	[InlineData("wolf1", typeof(StagScript), "target_one", 0f, false)]
	[InlineData("Scene8", typeof(StagWolfScript), "target_one", 0f, false)]
	[InlineData("Scene8", typeof(StagBearScript), "target_one", 0f, false)]
	public void LevelDecidesWhichTargetsCountAndHowNear(string level, Type script, string target, float distance, bool dies)
	{
		Run("load " + level);
		GameObject creature = new GameObject("Creature");
		creature.AddComponent<Animation>();
		// The script arrives as a Type, so AddComponent is made generic by reflection; the
		// component starts on the next frame.
		object behaviour = typeof(GameObject).GetMethod(nameof(GameObject.AddComponent)).MakeGenericMethod(script).Invoke(creature, null);
		script.GetField("userDirection").SetValue(behaviour, new Vector3(0, 0, 0));
		GameObject spot = new GameObject("Spot");
		spot.transform.position = new Vector3(distance, 0, 0);
		script.GetField(target).SetValue(behaviour, spot.transform);

		// One frame runs Awake, Start and a single Update.
		Run("wait 0.02");
		Assert.Equal(dies ? "death" : null, creature.GetComponent<Animation>().playing);
	}

	[Fact]
	public void UnassignedOrDestroyedTargetIsSkipped()
	{
		Run("load Scene8");
		StagScript lion = Find<StagScript>();
		lion.userDirection = new Vector3(0, 0, 0);
		lion.target_one = null;
		GameObject trap = new GameObject("Gone");
		trap.transform.position = new Vector3(100, 0, 0);
		lion.target_two = trap.transform;
		// A delay of 0 is due at once, so the end of the next frame removes the trap and marks its
		// Transform destroyed.
		UnityEngine.Object.Destroy(trap, 0);
		Run("wait 0.02");

		// The field still holds the reference, but the implicit bool is now false, so the lion
		// must not die from it.
		trap.transform.position = lion.transform.position;
		Run("wait 0.02");
		Assert.Null(lion.GetComponent<Animation>().playing);
	}
}
