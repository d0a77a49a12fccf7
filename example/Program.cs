// Plays the host's part for one level, as a scene would: makes the objects, taps the ball, runs the
// frame loop and delivers the contacts that the physics engine would report.
using System;
using UnityEngine;

var ball = new GameObject("Ball") { tag = "Player" };
ball.AddComponent<Renderer>();
ball.AddComponent<Collider2D>();
MoveBall moveBall = ball.AddComponent<MoveBall>();
moveBall.bum = new AudioClip { name = "bum" };
moveBall.DeathParticles = new GameObject("DeathParticles").AddComponent<Rigidbody2D>();
moveBall.UI_Death_Panel = new GameObject("DeathPanel") { active = false };
moveBall.ShowBanners = new GameObject("ShowBanners") { active = false };
new GameObject("HelpObjects");

// The bullet prefab stays off the level; the cannon clones it.
var bulletPrefab = new GameObject("BulletPrefab") { tag = "Bullets" };
bulletPrefab.transform.position = new Vector3(100, 100, 0);
bulletPrefab.AddComponent<Collider2D>();
Bullet bullet = bulletPrefab.AddComponent<Bullet>();
bullet.Bum = new AudioClip { name = "Bum" };
bullet.BulletDestroyParticle = new GameObject("BulletDestroyParticle");

Cannon cannon = new GameObject("Cannon").AddComponent<Cannon>();
cannon.bullet = bulletPrefab.AddComponent<Rigidbody2D>();
cannon.transform.position = new Vector3(-5.5f, 10, 0);
cannon.transform.rotation = Quaternion.AngleAxis(-90, Vector3.forward);

var obstacle = new GameObject("Obstacle") { tag = "MovingObstacles" };
obstacle.transform.position = new Vector3(-5, 4, 0);
obstacle.AddComponent<Collider2D>();
obstacle.AddComponent<MoveObstacles>().bum = new AudioClip { name = "bum" };

var wall = new GameObject("Wall") { tag = "Wall" };
wall.transform.position = new Vector3(-20, 0, 0);
wall.AddComponent<Collider2D>();
wall.AddComponent<Wall>();

Engine.Frame();
ball.SendMessage("OnMouseDown");
Vector3 ballAt = ball.transform.position;
for (int frame = 0; frame < 200; frame++)
{
	Engine.Frame();
	if (ball != null) ballAt = ball.transform.position;
	foreach (GameObject shot in Engine.objects.FindAll(found => found.name == "bullet")) Contact(shot, obstacle);
	Contact(ball, wall);
}
Console.WriteLine($"ball got to x {ballAt.x:0.0}, y {ballAt.y:0.0}" + (ball == null ? " and is gone" : ""));
Console.WriteLine("death panel shows: " + moveBall.UI_Death_Panel.active);
Console.WriteLine("gameStarted: " + PlayerPrefs.GetInt("gameStarted"));
Console.WriteLine("BannerCounter: " + PlayerPrefs.GetInt("BannerCounter"));

// Overlapping objects whose colliders are both on each get the other's collider.
static void Contact(GameObject one, GameObject other)
{
	if (one == null || other == null) return;
	Collider2D oneCollider = one.GetComponent<Collider2D>(), otherCollider = other.GetComponent<Collider2D>();
	Vector3 gap = one.transform.position - other.transform.position;
	if (!oneCollider.enabled || !otherCollider.enabled || Math.Abs(gap.x) > 1 || Math.Abs(gap.y) > 1) return;
	one.SendMessage("OnTriggerEnter2D", otherCollider);
	other.SendMessage("OnTriggerEnter2D", oneCollider);
}
