using UnityEngine;
using Xunit;

public class Fase01Tests {

	static GameObject[] Enemies() {
		return GameObject.FindGameObjectsWithTag("Enemy");
	}

	static int Life(GameObject enemy) {
		return enemy.GetComponent<Animator>().GetInteger("Life");
	}

	static void MoveTo(GameObject o, float x) {
		o.transform.position = new Vector3(x, 0, 0);
	}

	[Fact]
	public void HealthBarWidthIsItsStartingWidthTimesLifeOver100() {
		Game.Load("Fase01");
		Transform bar = GameObject.Find("HealthBar").transform;
		bar.localScale = new Vector3(2, 1, 1);
		Game.Frames(1);
		// The bar keeps the width it read on the first frame, 2, and recomputes from it each
		// frame. So with life unchanged, the later 5 is overwritten back to 2.
		bar.localScale = new Vector3(5, 1, 1);
		Game.Frames(1);
		Assert.Equal(2, bar.localScale.x);
	}

	[Fact]
	public void MinionPatrolsAndTurnsBackWhenFarAndChasesTheHeroWhenNear() {
		Game.Load("Fase01");
		GameObject minion = GameObject.Find("Minion");
		Game.Frames(1);
		Assert.True(minion.GetComponent<Rigidbody2D>().velocity.x > 0);
		Game.Frames(30);
		Assert.True(minion.GetComponent<Rigidbody2D>().velocity.x < 0);

		// Near the hero, the minion must head down and left, so both speeds turn negative.
		minion.transform.position = new Vector3(2, 1, 0);
		Game.Frames(1);
		Vector2 velocity = minion.GetComponent<Rigidbody2D>().velocity;
		Assert.True(velocity.x < 0 && velocity.y < 0);
	}

	[Fact]
	public void SpawnerMakesAnEnemyAtTheStartThenEvery150FramesNeverFurtherLeft() {
		Game.Load("Fase01");
		Transform spawner = GameObject.Find("EnemySpawner").transform;
		float lastX = spawner.position.x;
		// The first enemy appears on frame 1 and the next on frame 151, 150 frames later.
		Game.Frames(150);
		Assert.Single(Enemies());
		Game.Frames(1);
		Assert.Equal(2, Enemies().Length);
		Assert.Equal(spawner.position.x, Enemies()[1].transform.position.x);
		Assert.True(spawner.position.x >= lastX);
	}

	[Fact]
	public void BackgroundScrollsLeftAndJumpsForwardBeforePassingFinalX() {
		Game.Load("Fase01");
		Parallax parallax = GameObject.Find("Background").GetComponent<Parallax>();
		Transform background = parallax.transform;
		Game.Frames(1);
		float step = parallax.parallaxSpeed * Time.deltaTime;
		Assert.Equal(-step, background.position.x, 4);
		// Half a step past finalX, so this frame's move ends at finalX - step/2, below finalX, and
		// the background jumps 35.5 forward.
		MoveTo(background.gameObject, parallax.finalX + step / 2);
		Game.Frames(1);
		Assert.Equal(parallax.finalX - step / 2 + 35.5f, background.position.x, 4);
	}

	[Fact]
	public void PossessedHeroWalksFlipsStopsAndJumpsOnlyFromTheGround() {
		Game.Load("Fase01");
		GameObject hero = GameObject.Find("HeroPossessed");
		Rigidbody2D body = hero.GetComponent<Rigidbody2D>();
		Game.Hold(1);
		Game.Frames(5);
		Assert.Equal(hero.GetComponent<HeroPossessed>().maxSpeed, body.velocity.x);
		Game.Hold(-1);
		Game.Frames(1);
		Assert.Equal(-1, hero.transform.localScale.x);
		Game.Hold(0);
		Game.Frames(1);
		Assert.Equal(0, body.velocity.x);

		Input.buttonsDown.Add("Jump");
		Game.Frames(1);
		Assert.True(hero.GetComponent<Animator>().GetBool("Jump"));
		float rising = body.velocity.y;
		Assert.True(rising > 0);
		Game.Frames(5);
		// Presses last one frame, so Jump is pressed again. The hero is in the air, so the
		// vertical speed must stay as it was.
		Input.buttonsDown.Add("Jump");
		Game.Frames(1);
		Assert.Equal(rising, body.velocity.y);
		Assert.True(hero.transform.position.y > 1);
	}

	[Fact]
	public void ComboHurtsEnemiesInFrontThenThrowsThemAway() {
		Game.Load("Fase01");
		GameObject hero = GameObject.Find("HeroPossessed");
		Game.Frames(200);
		GameObject front = Enemies()[0], behind = Enemies()[1];
		MoveTo(front, 2);
		MoveTo(behind, -2);
		Input.keysDown.Add(KeyCode.RightControl);
		Game.Frames(1);
		Assert.True(Game.InState(hero, "Combo01"));
		Input.keysDown.Add(KeyCode.RightControl);
		// Once Combo01 is 90% done, one more Update, as on a frame that the animator spends
		// blending out of the state: the blow must still land once.
		Assert.True(Game.Until(() => hero.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).normalizedTime >= 0.9f, 60));
		hero.GetComponent<Combo>().Update();
		Assert.True(Game.Until(() => Game.InState(hero, "Combo02"), 60));
		// One blow landed on the enemy in front; the one behind the hero keeps its life.
		Assert.Equal(2, Life(front));
		Assert.Equal(3, Life(behind));

		// The first enemy's Hurt ends, and stops it, on the very frame of the second blow, so the
		// throw is seen on an enemy that the first blow did not reach.
		MoveTo(behind, 1.5f);
		Assert.True(Game.Until(() => Life(behind) < 3, 60));
		Game.Frames(2);
		Assert.True(behind.transform.position.x > 2);
	}

	[Fact]
	public void EnemyWaitsWhileNewbornFollowsAttacksStopsWhenHurtAndDies() {
		Game.Load("Fase01");
		Game.Frames(1);
		GameObject enemy = Enemies()[0];
		Rigidbody2D body = enemy.GetComponent<Rigidbody2D>();
		Game.Frames(40);
		Assert.Equal(2, enemy.transform.position.x);
		Game.Frames(20);
		Assert.True(body.velocity.x < 0);

		enemy.SendMessage("Atacked", false);
		Game.Frames(2);
		Assert.True(Game.InState(enemy, "Hurt"));
		Assert.Equal(0, body.velocity.x);

		Assert.True(Game.Until(() => Game.InState(enemy, "Atack"), 100));
		Assert.Equal(0, body.velocity.x);
		Assert.True(enemy.GetComponent<enemyBehavior>().distance <= enemy.GetComponent<enemyBehavior>().distanceToAtack);

		// With Life at 1, the next blow kills.
		enemy.GetComponent<Animator>().SetInteger("Life", 1);
		enemy.SendMessage("Atacked", false);
		Game.Frames(1);
		Assert.True(Game.InState(enemy, "Dead"));
		Assert.True(Game.Until(() => !GameObject.scene.Contains(enemy), 60));
	}
}
