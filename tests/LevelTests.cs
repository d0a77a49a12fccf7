using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class LevelTests : Scene
{
	// Coroutine moves land within a few frames of their time.
	static void At(float x, float y, Component thing, float within = 0.05f)
	{
		// Only x and y are compared; the stopper test checks z on its own.
		Assert.Equal(x, thing.transform.position.x, within);
		Assert.Equal(y, thing.transform.position.y, within);
	}

	/// <summary>
	/// Fills every field a death touches: a renderer and collider to switch off, a clip for the
	/// sound line, a particle prefab whose clone is counted, and inactive panel and banner objects
	/// that must later turn on.
	/// </summary>
	static MoveBall Ball()
	{
		MoveBall ball = Make<MoveBall>("Player", "Ball");
		ball.gameObject.AddComponent<Renderer>();
		ball.gameObject.AddComponent<Collider2D>();
		ball.bum = Clip("bum");
		ball.DeathParticles = Make<Rigidbody2D>(name: "DeathParticles");
		ball.UI_Death_Panel = new GameObject("DeathPanel") { active = false };
		ball.ShowBanners = new GameObject("Banners") { active = false };
		return ball;
	}

	static MoveBall TappedBall()
	{
		// The first Frame runs the ball's Start before the tap, so the tap reaches a started
		// behaviour; the tap is what sets gameStarted.
		MoveBall ball = Ball();
		Engine.Frame();
		Tap(ball);
		return ball;
	}

	[Fact]
	public void Ball_stands_until_tapped_then_moves_along_its_local_left()
	{
		MoveBall ball = Ball();
		var help = new GameObject("HelpObjects");
		// gameStarted is set here, yet it must read 0 after the run, so the ball has to clear it
		// when it starts and only a tap can begin the level.
		Start();
		// Engine.Run rounds to whole frames: 0.5 / 0.02 gives 25 frames.
		Engine.Run(0.5f);
		Assert.Equal(0, PlayerPrefs.GetInt("gameStarted"));
		At(0, 0, ball);
		Tap(ball);
		Assert.Equal(1, PlayerPrefs.GetInt("gameStarted"));
		Assert.False(help.active);
		Engine.Run(1);
		// With no rotation, local left is -x, and one second takes the ball from x 0 to -10, which
		// is 10 units per second.
		At(-10, 0, ball);
	}

	[Theory]
	[InlineData("Obstacles"), InlineData("MovingObstacles"), InlineData("Wall"), InlineData("Bullets")]
	public void Ball_dies_on_a_deadly_tag(string tag)
	{
		MoveBall ball = TappedBall();
		Hit(ball, Make<Collider2D>(tag));
		Assert.Equal(1, Printed("sound: bum"));
		Assert.Equal(1, Named("DeathParticles(Clone)"));
		Assert.False(ball.GetComponent<Renderer>().enabled);
		Assert.False(ball.GetComponent<Collider2D>().enabled);
		// Hidden at 0.9 s but shown by 1.1 s means the panel appears about a second after the hit.
		Engine.Run(0.9f);
		Assert.False(ball.UI_Death_Panel.active);
		Engine.Run(0.2f);
		Assert.True(ball.UI_Death_Panel.active);
		Assert.False(ball.ShowBanners.active);
		Assert.Equal(0, PlayerPrefs.GetInt("gameStarted"));
		// BannerCounter goes from the empty default of 0 to 1 on this single death.
		Assert.Equal(1, PlayerPrefs.GetInt("BannerCounter"));
		Assert.True(ball == null);
	}

	[Theory]
	[InlineData(4, true, 0), InlineData(1, false, 2)]
	public void Every_fifth_death_shows_the_banners_and_resets_the_count(int saved, bool banners, int counted)
	{
		// A saved 4 makes this the fifth death, so banners show and the count returns to 0; a
		// saved 1 makes it the second, so there are no banners and the count becomes 2.
		PlayerPrefs.SetInt("BannerCounter", saved);
		MoveBall ball = TappedBall();
		Hit(ball, Make<Collider2D>("Wall"));
		// 1.1 s covers the one-second delay before the panel.
		Engine.Run(1.1f);
		Assert.True(ball.UI_Death_Panel.active);
		Assert.Equal(banners, ball.ShowBanners.active);
		// The fifth death's panel waits two seconds more before it saves and the ball goes.
		Engine.Run(2);
		Assert.Equal(counted, PlayerPrefs.GetInt("BannerCounter"));
		Assert.Equal(0, PlayerPrefs.GetInt("gameStarted"));
		Assert.True(ball == null);
	}

	[Fact]
	public void Ball_snaps_onto_a_stopper_and_goes_on_at_the_next_tap()
	{
		MoveBall ball = TappedBall();
		StopTheBall stopper = Make<StopTheBall>("StopTheBall");
		// The test expects z 4 afterwards, one less than the stopper's 5, while x and y match the
		// stopper exactly.
		stopper.transform.position = new Vector3(-3, 2, 5);
		// The ball has moved for 0.2 s before the contact, so the snap has to pull it back onto
		// the stopper.
		Engine.Run(0.2f);
		Hit(ball, stopper);
		Engine.Run(0.5f);
		// Still on the stopper after half a second, so the ball must stay stopped until the next
		// tap.
		At(-3, 2, ball);
		Assert.Equal(4, ball.transform.position.z);
		Tap(ball);
		Engine.Run(0.5f);
		// From (-3, 2), half a second at 10 units per second along -x ends at (-8, 2).
		At(-8, 2, ball);
	}

	/// <summary>
	/// Two decreases give 0.5, not 0.25, and two increases give 1, not 2: a second change of the
	/// same kind in a row must do nothing.
	/// </summary>
	[Fact]
	public void Ball_halves_and_doubles_only_in_turn()
	{
		MoveBall ball = Ball();
		Collider2D decrease = Make<Collider2D>("Decrease"), increase = Make<Collider2D>("Increase");
		Hit(ball, decrease);
		Hit(ball, decrease);
		Assert.Equal(0.5f, ball.transform.localScale.x);
		Hit(ball, increase);
		Hit(ball, increase);
		Assert.Equal(1, ball.transform.localScale.x);
		Hit(ball, decrease);
		// y is halved too, so the change applies to the whole scale and not only to x.
		Assert.Equal(0.5f, ball.transform.localScale.y);
	}

	[Fact]
	public void Rotator_sets_the_balls_place_and_heading()
	{
		MoveBall ball = TappedBall();
		Collider2D rotator = Make<Collider2D>("Rotator");
		rotator.transform.position = new Vector3(2, 3, 0);
		// A 90 degree turn about z maps local left (-1, 0) to (0, -1), so after one second at 10
		// units per second the ball goes from (2, 3) to (2, -7).
		rotator.transform.rotation = Quaternion.AngleAxis(90, Vector3.forward);
		Hit(ball, rotator);
		At(2, 3, ball);
		Engine.Run(1);
		At(2, -7, ball);
	}

	[Fact]
	public void Exit_removes_the_ball_and_unlocks_and_loads_the_next_level()
	{
		MoveBall ball = TappedBall();
		TapToLoadLevel exit = Make<TapToLoadLevel>("Exit");
		exit.levelToLoad = "Level2";
		// Both directions are sent, as the physics engine would report them: each object receives
		// the other's collider.
		Hit(ball, exit);
		Hit(exit, ball);
		Assert.True(ball == null);
		// Unlocking writes 1 under a key equal to the level name.
		Assert.Equal(1, PlayerPrefs.GetInt("Level2"));
		Assert.Equal("Level2", Application.loadedLevelName);
	}

	[Fact]
	public void Exit_for_two_balls_loads_only_at_the_last_soul()
	{
		TapToLoadLevel exit = Make<TapToLoadLevel>("Exit");
		exit.levelToLoad = "Level3";
		exit.SoulAmount = 2;
		// With SoulAmount 2, one entry loads nothing; after three entries exactly one load line
		// may appear, so no entry past the amount may load again.
		Hit(exit, Make<Collider2D>("2Players"));
		Assert.Null(Application.loadedLevelName);
		Assert.Equal(0, PlayerPrefs.GetInt("Level3"));
		Hit(exit, Make<Collider2D>("2Players"));
		Hit(exit, Make<Collider2D>("2Players"));
		Assert.Equal(1, Printed("load level: Level3"));
		Assert.Equal(1, PlayerPrefs.GetInt("Level3"));
	}

	static Bullet BulletPrefab()
	{
		// Rigidbody2D is added first because the cannon is handed the prefab by that component;
		// Spark and Dust are told apart later by their clone names.
		Bullet bullet = Make<Rigidbody2D>(name: "BulletPrefab").gameObject.AddComponent<Bullet>();
		bullet.Bum = Clip("Bum");
		bullet.BulletDestroyParticle = new GameObject("Spark");
		bullet.DestroyParticle = new GameObject("Dust");
		return bullet;
	}

	[Fact]
	public void Cannon_fires_once_started_every_attackSpeed_seconds_and_bullets_fly_along_local_right()
	{
		Cannon cannon = Make<Cannon>();
		cannon.bullet = BulletPrefab().GetComponent<Rigidbody2D>();
		cannon.attackSpeed = 1;
		cannon.transform.position = new Vector3(5, 0, 0);
		cannon.transform.rotation = Quaternion.AngleAxis(90, Vector3.forward);
		Engine.Run(0.5f);
		// Before gameStarted there is no shot, even after 25 frames.
		Assert.Equal(0, Named("bullet"));
		Start();
		Engine.Frame();
		// One frame after gameStarted the first shot exists, named bullet.
		Assert.Equal(1, Named("bullet"));
		GameObject first = GameObject.Find("bullet");
		Engine.Run(1.1f);
		// 1.1 s with attackSpeed 1 adds exactly one more shot.
		Assert.Equal(2, Named("bullet"));
		// The 90 degree turn maps local right (1, 0) to (0, 1), so the first shot keeps x 5 and
		// climbs past y 100.
		Assert.Equal(5, first.transform.position.x, 0.01f);
		Assert.True(first.transform.position.y > 100);
		Assert.NotNull(first.GetComponent<Bullet>());
	}

	[Theory]
	[InlineData("MovingObstacles", "Spark(Clone)", 1)]
	[InlineData("Wall", "Spark(Clone)", 1)]
	[InlineData("Obstacles", "Dust(Clone)", 0)]
	[InlineData("Player", null, 0)]
	public void Bullet_ends_on_what_it_hits(string tag, string particle, int sounds)
	{
		// Moving obstacles and walls give a Spark and one Bum; plain obstacles give a Dust and no
		// sound; a Player hit removes the bullet with neither.
		Bullet bullet = BulletPrefab();
		Hit(bullet, Make<Collider2D>(tag));
		Assert.True(bullet == null);
		Assert.Equal(sounds, Printed("sound: Bum"));
		// At most one particle clone of either kind, and none for the Player row.
		Assert.Equal(particle == null ? 0 : 1, Named("Spark(Clone)") + Named("Dust(Clone)"));
		if (particle != null) Assert.Equal(1, Named(particle));
	}

	[Fact]
	public void Moving_obstacle_moves_once_started_and_reverses_on_a_tap()
	{
		MoveObstacles obstacle = Make<MoveObstacles>("MovingObstacles");
		obstacle.Tap = Clip("Tap");
		Engine.Run(0.5f);
		// Before gameStarted the obstacle stays at the origin.
		At(0, 0, obstacle);
		Start();
		Engine.Run(1);
		At(-10, 0, obstacle);
		Tap(obstacle);
		Assert.Equal(1, Printed("sound: Tap"));
		Engine.Run(1);
		// After the reversal it comes back at the same 10 units per second, so one second returns
		// it from -10 to 0.
		At(0, 0, obstacle);
	}

	[Fact]
	public void Moving_obstacle_honours_tapOff_bulletproof_and_dies_on_another()
	{
		MoveObstacles obstacle = Make<MoveObstacles>("MovingObstacles");
		obstacle.bum = Clip("bum");
		obstacle.tapOff = true;
		obstacle.bulletproof = true;
		Tap(obstacle);
		// With tapOff set, the tap must leave speed at 10.
		Assert.Equal(10, obstacle.speed);
		Hit(obstacle, Make<Collider2D>("Bullets"));
		// bulletproof keeps it alive against a Bullets contact; clearing the flag lets the next
		// one destroy it.
		Assert.True(obstacle != null);
		obstacle.bulletproof = false;
		Hit(obstacle, Make<Collider2D>("Bullets"));
		Assert.True(obstacle == null);
		MoveObstacles other = Make<MoveObstacles>("MovingObstacles");
		// Both obstacles share one clip, so both deaths print the same line and give the count of
		// 2.
		other.bum = obstacle.bum;
		Hit(other, Make<Collider2D>("MovingObstacles"));
		Assert.True(other == null);
		Assert.Equal(2, Printed("sound: bum"));
	}

	/// <summary>
	/// Sets the public fields DestroyParticle_01 to DestroyParticle_04 by reflection to objects
	/// named Particle01 to Particle04. GetField gives null for a type without one of those fields,
	/// and SetValue then throws.
	/// </summary>
	static T WithParticles<T>(T obstacle) where T : Component
	{
		foreach (string number in new[] { "01", "02", "03", "04" })
			typeof(T).GetField("DestroyParticle_" + number).SetValue(obstacle, new GameObject("Particle" + number));
		return obstacle;
	}

	/// <summary>
	/// Clone names joined by spaces in scene order, so the asserted order shows which pair was
	/// spawned first.
	/// </summary>
	static string Clones() => string.Join(" ", Engine.objects.FindAll(found => found.name.EndsWith("(Clone)")).ConvertAll(found => found.name));

	[Fact]
	public void Passive_obstacle_breaks_only_on_bullets_into_its_particle_pair()
	{
		ObstaclesPassive rotateOff = WithParticles(Make<ObstaclesPassive>("Obstacles"));
		rotateOff.isRotateOff = true;
		ObstaclesPassive rotating = WithParticles(Make<ObstaclesPassive>("Obstacles"));
		rotating.bum = rotateOff.bum = Clip("bum");
		Hit(rotateOff, Make<Collider2D>("Wall"));
		Hit(rotateOff, Make<Collider2D>("MovingObstacles"));
		// Wall and MovingObstacles contacts leave a passive obstacle whole.
		Assert.True(rotateOff != null);
		Hit(rotateOff, Make<Collider2D>("Bullets"));
		// isRotateOff selects pair 01 and 02; the rotating one below gives pair 03 and 04.
		Assert.Equal("Particle01(Clone) Particle02(Clone)", Clones());
		Hit(rotating, Make<Collider2D>("Bullets"));
		Assert.Equal("Particle01(Clone) Particle02(Clone) Particle03(Clone) Particle04(Clone)", Clones());
		Assert.True(rotateOff == null && rotating == null);
		Assert.Equal(2, Printed("sound: bum"));
	}

	[Fact]
	public void Patrol_goes_left_then_right_and_breaks_on_a_moving_obstacle()
	{
		PatrolObstacle patrol = WithParticles(Make<PatrolObstacle>());
		patrol.patrolSpeed = 10;
		patrol.patrolTime = 0.5f;
		patrol.bum = Clip("bum");
		Engine.Run(0.5f);
		// The wider 0.5 tolerance lets each turn fall a couple of 0.02 s frames either side; 0.5 s
		// at 10 units per second is 5 units each way.
		At(0, 0, patrol, 0.5f);
		Start();
		Engine.Run(0.5f);
		At(-5, 0, patrol, 0.5f);
		Engine.Run(0.5f);
		At(0, 0, patrol, 0.5f);
		Engine.Run(0.5f);
		At(-5, 0, patrol, 0.5f);
		Hit(patrol, Make<Collider2D>("MovingObstacles"));
		Assert.True(patrol == null);
		// This patrol is not rotate-off, so its pair is 03 and 04.
		Assert.Equal("Particle03(Clone) Particle04(Clone)", Clones());
		Assert.Equal(1, Printed("sound: bum"));
	}

	[Fact]
	public void Patrolling_rotator_goes_back_and_forth_on_its_axis()
	{
		PatrolRotators across = Make<PatrolRotators>(), upright = Make<PatrolRotators>();
		across.patrolSpeed = upright.patrolSpeed = 10;
		across.patrolTime = upright.patrolTime = 0.5f;
		upright.MoveRight_Left = false;
		Start();
		Engine.Run(0.5f);
		At(-5, 0, across, 0.5f);
		// With MoveRight_Left false the piece moves on y instead, and it goes up first while the
		// other goes left.
		At(0, 5, upright, 0.5f);
		Engine.Run(0.5f);
		At(0, 0, across, 0.5f);
		At(0, 0, upright, 0.5f);
	}

	[Fact]
	public void Spinner_turns_about_its_bounds_centre_once_started()
	{
		RotateAround spinner = Make<RotateAround>();
		spinner.gameObject.AddComponent<Renderer>().bounds = new Bounds { center = new Vector3(1, 0, 0) };
		spinner.rotationSpeed = 90;
		Engine.Run(0.5f);
		At(0, 0, spinner);
		Start();
		Engine.Run(1);
		// Turning (0, 0) about the centre (1, 0) by 90 degrees anticlockwise moves the offset (-1,
		// 0) to (0, -1), which ends at (1, -1).
		At(1, -1, spinner);
		Vector3 facing = spinner.transform.rotation * new Vector3(1, 0, 0);
		// The local x axis turned 90 degrees anticlockwise points along +y.
		Assert.Equal(1, facing.y, 0.01f);
	}

	[Fact]
	public void Spinner_makes_particles_only_as_a_moving_obstacle_touched_by_another_with_particleOn()
	{
		RotateAround plain = WithParticles(Make<RotateAround>("Obstacles"));
		Hit(plain, Make<Collider2D>("MovingObstacles"));
		RotateAround spinner = WithParticles(Make<RotateAround>("MovingObstacles"));
		Hit(spinner, Make<Collider2D>("Wall"));
		spinner.particleOn = false;
		Hit(spinner, Make<Collider2D>("MovingObstacles"));
		// Contacts with the wrong tag on either side, or with particleOn false, spawn nothing.
		Assert.Equal("", Clones());
		spinner.particleOn = true;
		Hit(spinner, Make<Collider2D>("MovingObstacles"));
		Assert.Equal("Particle03(Clone) Particle04(Clone)", Clones());
		spinner.isRotateOff = true;
		Hit(spinner, Make<Collider2D>("MovingObstacles"));
		// The spinner survives each contact; once isRotateOff is set, the same contact gives pair
		// 01 and 02.
		Assert.Equal("Particle03(Clone) Particle04(Clone) Particle01(Clone) Particle02(Clone)", Clones());
	}

	[Fact]
	public void Tapped_piece_turns_clockwise_about_its_centre_and_wraps_at_eight()
	{
		RotateObject piece = Make<RotateObject>();
		piece.gameObject.AddComponent<Renderer>().bounds = new Bounds { center = new Vector3(1, 0, 0) };
		piece.Tap = Clip("Tap");
		var help = new GameObject("HelpObjects");
		Engine.Frame();
		Tap(piece);
		Assert.False(help.active);
		Assert.Equal(1, Printed("sound: Tap"));
		Vector3 facing = piece.transform.rotation * new Vector3(1, 0, 0);
		// facing.y of -0.7071 means one tap turns the piece 45 degrees clockwise.
		Assert.Equal(-0.7071f, facing.y, 0.001f);
		// Turning (0, 0) clockwise by 45 degrees about (1, 0) moves the offset (-1, 0) to
		// (-0.7071, 0.7071).
		At(1 - 0.7071f, 0.7071f, piece);
		for (int tap = 1; tap < 8; tap++) Tap(piece);
		// Eight taps make 360 degrees, so the counter wraps to 0 and the piece is back at the
		// origin.
		Assert.Equal(0, piece.counter);
		At(0, 0, piece);
	}

	[Fact]
	public void Tapped_piece_slides_left_then_right_ignoring_taps_during_a_move()
	{
		TapToMove piece = Make<TapToMove>();
		piece.patrolSpeed = 10;
		piece.patrolTime = 0.5f;
		Engine.Frame();
		piece.gameObject.SendMessage("OnMouseUp");
		Engine.Run(0.2f);
		// This tap comes 0.2 s into the first slide and must be ignored, or the piece would not
		// end at -5.
		piece.gameObject.SendMessage("OnMouseUp");
		Engine.Run(1.3f);
		At(-5, 0, piece, 0.5f);
		piece.gameObject.SendMessage("OnMouseUp");
		// A new tap after the slide has finished sends the piece back 5 units to the right.
		Engine.Run(1.5f);
		At(0, 0, piece, 0.5f);
	}

	[Fact]
	public void Explosion_puts_one_of_its_two_materials_on_its_renderer_at_random()
	{
		ExplosionParticles explosion = Make<ExplosionParticles>();
		explosion.gameObject.AddComponent<ParticleSystem>();
		Renderer renderer = explosion.gameObject.AddComponent<Renderer>();
		explosion.materialArray = new[] { new Material(), new Material() };
		var seen = new HashSet<Material>();
		for (int frame = 0; frame < 60; frame++)
		{
			Engine.Frame();
			seen.Add(renderer.material);
		}
		// Set equality fails if a material is missing from what was seen, and also if anything
		// outside the array was seen, null included.
		Assert.Equal(new HashSet<Material>(explosion.materialArray), seen);
	}
}
