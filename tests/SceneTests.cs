/*
 * Loads the shop and small scenes through Play and builds objects by hand to check single scripts:
 * upgrade buying, a turret and a helicopter that shoot, kill-mission markers, player blood and a
 * set of small behaviours. Objects come from Play.Obj, which adds a sphere when a radius is given,
 * and tests set objects together or apart by their positions and radii. Turret and
 * FiresOnceThenReloads are steps shared by the two shooting tests.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Play;

// The shop that the example host builds, and the other scripts in the smallest scenes that hold them.
public class SceneTests {
	[Fact]
	public void ShopSellsUpgradesThatLevel1Uses() {
		// With 250 and a price of 100, one buy leaves 150 and raises lvl0 and its slider to 2; the
		// price becomes 200, so the second buy changes nothing.
		Load("Screen3", ("score", 250));
		Assert.Equal("100", Text("price 0"));
		Input("click buy 0");
		Assert.Equal(150, PlayerPrefs.GetInt("score"));
		Assert.Equal(2, PlayerPrefs.GetInt("lvl0"));
		Assert.Equal(2, Object.FindObjectOfType<fireshop>().sliders[0].value);
		Assert.Equal("200", Text("price 0"));
		Input("click buy 0");
		Assert.Equal("150", Text("score"));
		Input("click loadinglevel");
		// lvl0 at 2 gives top speed 29, against 31 with lvl0 at 3 in Level1Tests.
		Assert.Equal(29, Object.FindObjectOfType<Control>().carcontroll.maxspeed);
		Load("Screen3");
		Input("click resume");
		Assert.Equal("Screen1", Application.loadedLevelName);
	}

	// A kinematic body holding a turret, its head and fire point, and a grenade prefab.
	static fireturrel Turret(out Rigidbody body) {
		body = Obj("body").AddComponent<Rigidbody>();
		body.isKinematic = true;
		GameObject turret = Obj("turret", 0, 0, 20);
		// The parent is set with world position kept, so the turret stays at the origin under the
		// body.
		turret.transform.parent = body.transform;
		turret.AddComponent<Rigidbody>().isKinematic = true;
		turret.AddComponent<rotateTurrel>().isActive = true;
		fireturrel gun = turret.AddComponent<fireturrel>();
		gun.isActive = true;
		gun.weaponGranade_force = 100;
		gun.firepoint = new GameObject("fire point").transform;
		gun.firepoint.parent = turret.transform;
		gun.bulletPrefab = Engine.Prefab(new GameObject("grenade"));
		gun.bulletPrefab.AddComponent<Rigidbody>();
		return gun;
	}

	// A Player-tagged object entering the gun's trigger draws one shot; the gun reloads within a second.
	static void FiresOnceThenReloads(float z, float radius, string shot, System.Func<bool> canFire) {
		Obj("player", 0, z, radius, "Player");
		Input("wait 0.1");
		// Count finds shots by the template's name, so fired copies are expected to keep it.
		Assert.Equal(1, Count(shot));
		Assert.False(canFire());
		Input("wait 1");
		Assert.True(canFire());
	}

	[Fact]
	public void TurretFiresAtThePlayerThenWaitsUntilKnockedLoose() {
		Load("empty");
		fireturrel gun = Turret(out Rigidbody body);
		Input("wait 0.1");
		// One frame of rotateTurrel turns the turret away from zero yaw.
		Assert.NotEqual(0, gun.transform.localRotation.y);
		FiresOnceThenReloads(10, 1, "grenade", () => gun.canFire);
		// Freeing the body is expected to stop the gun and remove the turret's Rigidbody.
		body.isKinematic = false;
		Input("wait 0.1");
		Assert.False(gun.canFire);
		Assert.Null(gun.GetComponent<Rigidbody>());
	}

	[Fact]
	public void HelicopterFliesBetweenWaypointsAndShoots() {
		Load("empty");
		// A WP-tagged waypoint 50 ahead; the helicopter is expected to move toward it within a
		// second.
		Obj("waypoint", 0, 50, 1, "WP");
		GameObject heli = Obj("helicopter", 0, 0, 3);
		heli.AddComponent<Rigidbody>();
		heli.AddComponent<helicmove>().isActive = true;
		helicfire gun = heli.AddComponent<helicfire>();
		gun.firepoint = heli.transform;
		gun.bulletPrefab = Engine.Prefab(new GameObject("bullet"));
		gun.bulletPrefab.AddComponent<Rigidbody>();
		Transform rotor = new GameObject("rotor").transform;
		rotor.parent = heli.transform;
		rotor.gameObject.AddComponent<rotateHelic>();
		Input("wait 1");
		Assert.True(heli.transform.position.z > 0);
		Assert.NotEqual(0, rotor.localRotation.y);
		FiresOnceThenReloads(0, 5, "bullet", () => gun.canFire);
	}

	[Fact]
	public void KillMissionMarkerStartsTheMissionAndHidesTheOthers() {
		Control c = Level1();
		// At x 300 the markers lie off the Level1 road, 100 apart in z, with the player starting
		// 100 behind marker 0.
		GameObject markers = Obj("missions", 300);
		missioncontroller missions = markers.AddComponent<missioncontroller>();
		missiondestroy[] marker = new missiondestroy[3];
		for (int i = 0; i < 3; i++) {
			marker[i] = Obj("marker " + i, 300, 100 * i, 2).AddComponent<missiondestroy>();
			marker[i].transform.parent = markers.transform;
			marker[i].miss = Obj("mission text").AddComponent<UnityEngine.UI.Text>();
		}
		PlayerController player = Obj("FPSController", 300, -100, 1).AddComponent<PlayerController>();
		player.missionGUI = Obj("kills").AddComponent<UnityEngine.UI.Text>();
		// A marker that comes after the controller started, then the player walks onto marker 0.
		Input("wait 0.02");
		Obj("marker 3", 300, 300, 2).transform.parent = markers.transform;
		player.transform.position = marker[0].transform.position;
		Input("wait 0.1");
		// Stepping on marker 0 sets status 5, starts the kill mission at 15 kills, writes its text
		// and hides the other markers.
		Assert.Equal(5, c.status);
		Assert.True(c.mission && player.missionFlag_Kills);
		Assert.Equal("Kills: 15", player.missionGUI.text);
		Assert.Equal("Kill cops around and survive", marker[0].miss.text);
		Assert.False(marker[1].gameObject.activeSelf || marker[2].gameObject.activeSelf);
		Input("wait 3");
		// Marker 0 is destroyed, and so null under the stub's ==, while its separate text object
		// stays but is disabled.
		Assert.True(marker[0] == null);
		Assert.False(marker[0].miss.enabled);
		missions.ShowAll();
		Assert.True(marker[1].gameObject.activeSelf && marker[2].gameObject.activeSelf);
	}

	[Fact]
	public void PlayerHitByWaterOrTheCarBleeds() {
		Load("empty");
		// The car sphere one unit away overlaps the player; the Water sphere at z 100 does not,
		// and one Blood_man is expected.
		Obj("player", 0, 0, 1).AddComponent<Death_player>();
		Obj("Car_player1", 0, 1, 1);
		Obj("Water", 0, 100, 1);
		Input("wait 0.1");
		Assert.Equal(1, Count("Blood_man"));
	}

	[Fact]
	public void SmallBehavioursDoTheirPart() {
		Control c = Level1();
		// The hider is expected to keep the car 50 away active and hide the one 150 away.
		Hide_car hider = Obj("hider", 500).AddComponent<Hide_car>();
		hider.car = new[] { Obj("near car", 550), Obj("far car", 650) };
		GameObject del = Obj("del", 500);
		del.AddComponent<Del>();
		Renderer point = Obj("point", 500).AddComponent<Renderer>();
		point.gameObject.AddComponent<Point>();
		Transform spinner = Obj("spinner", 500).transform;
		spinner.gameObject.AddComponent<rotate>();
		Transform pulse = Obj("pulse", 500).transform;
		pulse.gameObject.AddComponent<scaler>();
		// The crate shares its spot with a Car_player sphere, which is expected to clear its
		// kinematic flag.
		GameObject crate = Obj("crate", 500, 100, 1);
		crate.AddComponent<Rigidbody>().isKinematic = true;
		crate.AddComponent<offrigid>();
		Obj("Car_player", 500, 100, 1);
		Obj("init", 500).AddComponent<init>().prefab = Engine.Prefab(new GameObject("made on awake"));
		meshcganger skin = Obj("skin", 500).AddComponent<meshcganger>();
		skin.meshObj = skin.gameObject.AddComponent<SkinnedMeshRenderer>();
		skin.mat = new[] { new Material() };
		Input("wait 0.3");
		Assert.True(hider.car[0].activeSelf && !hider.car[1].activeSelf);
		Assert.False(point.enabled);
		Assert.NotEqual(0, spinner.localRotation.y);
		Assert.True(pulse.localScale.x > 1);
		Assert.False(crate.GetComponent<Rigidbody>().isKinematic);
		Assert.Equal(1, Count("made on awake"));
		Assert.Equal(skin.mat[0], skin.meshObj.material);
		// The pulse scale holds while paused; ten seconds after play, del and the crate are gone.
		Input("click button_pause");
		Vector3 held = pulse.localScale;
		Input("wait 0.5");
		Assert.Equal(held, pulse.localScale);
		Input("click button_play", "wait 10");
		Assert.True(del == null && crate == null);
	}

	[Fact]
	public void ResWaterSometimesSpawnsBesideACar() {
		Load("empty");
		GameObject spawner = Obj("spawner", 0, 0, 1);
		spawner.AddComponent<reswater>().prefab = Engine.Prefab(new GameObject("puddle"));
		GameObject car = Obj("point_car", 0, 50, 1);
		for (int i = 0; i < 300; i++) {
			// The car alternates between the spawner at z 0 on even steps and 50 away, giving 150
			// chances at contact; with Random seeded by Load, puddles are expected within half a
			// unit of x 0.
			car.transform.position = new Vector3(0, 0, i % 2 * 50);
			Input("wait 0.02");
		}
		Transform[] puddles = Object.FindObjectsOfType<Transform>().Where(t => t.name == "puddle").ToArray();
		Assert.NotEmpty(puddles);
		Assert.All(puddles, p => Assert.InRange(p.position.x, -0.5f, 0.5f));
	}
}
