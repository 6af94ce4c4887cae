/*
 * Plays the Level1 scene through Play's loader and input commands and checks what a player would
 * see: start-up prefs, countdown, supply bar, patients and deliveries, the fire cannon, score
 * labels, tutorial, pause, scene changes, camera views, damage and pedestrians. Each test reloads
 * the level with Play.Level1, which first wipes PlayerPrefs and seeds Random, so tests carry no
 * state into each other. State is read back through the returned Control, labels found by name,
 * and menus found by the "menu" tag.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Play;

// Level1 as the example host builds it, played through the player's inputs.
public class Level1Tests {
	[Fact]
	public void SessionStartsFromTheSavedUpgradesAndLevel() {
		// Upgrade levels 3, 3 and 2 are expected to give top speed 31 and supply 260; tutor at 1
		// opens popup 0 and holds play at timeScale 0.
		Control c = Level1(("lvl0", 3), ("lvl1", 3), ("lvl2", 2), ("LevelCurrent0", 3), ("tutor", 1));
		Assert.Equal(31, c.carcontroll.maxspeed);
		Assert.Equal(260, c.waterbarcurrent);
		Assert.InRange(Patients().Length, 1, 3);
		Assert.True(c.time > 0);
		Assert.True(Open("tutorial popup 0"));
		Assert.Equal(0, Time.timeScale);
		// Closing the popup and pressing play resumes, and the labels show mission 10, call 3 and
		// zero of two patients.
		Input("click closeTutor 0", "click button_play", "wait 0.1");
		Assert.Equal("Mission: 10", Text("mission"));
		Assert.Equal("Emergency call: 3", Text("call"));
		Assert.Equal("Patient: 0/2", Text("patients"));
	}

	[Fact]
	public void CountdownEndsTheRunAtZero() {
		Control c = Level1();
		// After 0.2 s the timer already reads 0:34; the two migalka lights swap half a second
		// later, and 35 more seconds run it out.
		Input("wait 0.2");
		Assert.Equal("Time: 0:34", Text("timer"));
		Assert.True(c.migalka[0].activeSelf && !c.migalka[1].activeSelf);
		Input("wait 0.5");
		Assert.True(c.migalka[1].activeSelf && !c.migalka[0].activeSelf);
		Input("wait 35");
		Assert.True(Open("end menu"));
		// The end of the run takes control away: the car controller and the joystick canvas are
		// off.
		Assert.False(c.carcontroll.enabled);
		Assert.False(c.joy1.GetComponent<Canvas>().enabled);
	}

	[Fact]
	public void SupplyBarScalesAndBlinksBelowAQuarter() {
		Control c = Level1();
		// With 44 left the bar is expected at 0.2 of its width; the warning colour is still off
		// after one frame but on 0.3 s later.
		c.waterbarcurrent = 44;
		Input("wait 0.1");
		Assert.Equal(0.2f, c.wbar.transform.localScale.x, 3);
		Assert.False(c.wbarColor.activeSelf);
		Input("wait 0.3");
		Assert.True(c.wbarColor.activeSelf);
	}

	[Fact]
	public void DrivingDrainsSupplyUntilItEndsTheRun() {
		Control c = Level1();
		// Nine seconds of gas cost 30 supply; from 15, four more seconds empty it and stop the
		// car.
		Input("gas 1", "wait 9");
		Assert.Equal(c.waterbar - 30, c.waterbarcurrent);
		c.waterbarcurrent = 15;
		Input("wait 4");
		Assert.True(Open("end menu"));
		Assert.Equal(0, c.carcontroll.speed);
	}

	[Fact]
	public void StoppedCarTakesThePatientAboard() {
		Control c = Level1();
		// DriveTo stops 2.5 short of z 30, where the first patient waits.
		DriveTo(c, 30);
		Assert.Equal(1, c.currentcapacity);
		Assert.Empty(Patients());
		Assert.Equal("Hurry up! Go to the Hospital", Text("message"));
	}

	[Fact]
	public void FullCarLeavesThePatient() {
		Control c = Level1();
		// Capacity 1 already counts as full, so the patient stays on the road.
		c.currentcapacity = 1;
		DriveTo(c, 30);
		Assert.Single(Patients());
		Assert.Equal("You haven`t got any place in your car", Text("message"));
	}

	[Fact]
	public void HospitalDeliveryCountsTheMission() {
		Control c = Level1(("score", 20));
		// Pickup at 30 and delivery near 110 count mission 2; starting from 20 the label reads
		// 100, LevelEnded0 stays 0 and a new patient appears.
		DriveTo(c, 30);
		DriveTo(c, 110);
		Assert.Equal("Well Done! Go to the next call", Text("message"));
		Assert.Equal(2, c.lvlcount);
		Assert.Equal("Score: 100", Text("score"));
		Assert.Equal(0, PlayerPrefs.GetInt("LevelEnded0", -1));
		Assert.Single(Patients());
		Assert.False(Open("win menu"));
	}

	[Fact]
	public void FifthMissionOpensTheWinMenu() {
		Control c = Level1();
		// lvlcount 4 with no progress is expected to finish the level on the next frame, storing
		// LevelEnded0 1 and score 200 from a fresh start.
		c.lvlcount = 4;
		c.lvlprogress = 0;
		Input("wait 0.1");
		Assert.True(Open("win menu"));
		Assert.False(Open("pause menu"));
		Assert.Equal(1, PlayerPrefs.GetInt("LevelEnded0"));
		Assert.Equal(200, PlayerPrefs.GetInt("score"));
	}

	[Fact]
	public void WaterPutsOutTheFire() {
		Control c = Level1();
		DriveTo(c, 140);
		// At the fire near z 140, ugon hands over to the cannon and waterbutton sprays; about five
		// seconds remove every firebar and count a mission, and three more clear the message.
		Input("click button_ugon", "click waterbutton true", "wait 1");
		Assert.True(c.life_bar.transform.localScale.x < 1);
		Input("wait 4");
		Assert.Empty(Object.FindObjectsOfType<firebar>());
		Assert.Equal(2, c.lvlcount);
		Assert.Equal("The fire is out!", Text("fire message"));
		Input("wait 3");
		Assert.DoesNotContain(Object.FindObjectsOfType<UnityEngine.UI.Text>(), t => t.name == "fire message");
	}

	[Fact]
	public void CannonAimsWithinItsPitchAndSpraysSupply() {
		Control c = Level1();
		Transform cannon = Object.FindObjectOfType<Move_player>().transform;
		// A full joystick push for two seconds is expected to pitch the cannon to 35–40 degrees
		// and swing it; pulling back lowers it to 15–20, and letting go settles it at 20 with yaw
		// back to zero.
		Input("click button_ugon", "joystick 100 100", "wait 2");
		Assert.InRange(cannon.localEulerAngles.x, 35, 40);
		Assert.True(cannon.localEulerAngles.y > 10);
		Input("joystick 0 -100", "wait 2");
		Assert.InRange(cannon.localEulerAngles.x, 15, 20);
		Input("joystick 0 0", "wait 6");
		Assert.InRange(cannon.localEulerAngles.x, 19.9f, 20.1f);
		Assert.InRange(cannon.localRotation.y, -0.01f, 0.01f);
		Input("click waterbutton true", "wait 1.1");
		Assert.True(c.waterbarcurrent < c.waterbar);
		Assert.Equal(1, Count("water spray"));
		// With 5 supply the spray stops, and pressing again does not restart it.
		c.waterbarcurrent = 5;
		Input("wait 1.1", "click waterbutton false", "click waterbutton true", "wait 0.1");
		Assert.Equal(0, Count("water spray"));
	}

	[Fact]
	public void ScoreLabelsFadeAndTheScoreStaysAtOrAboveZero() {
		Control c = Level1(("score", 3));
		// From 3, a 5 penalty would go negative, so the stored score is 0; +50 then gives 50, and
		// the change label is cleared 3.5 s later.
		c.UpdateScore(-5);
		Assert.Equal("-5 penalty", Text("score change"));
		Assert.Equal(0, PlayerPrefs.GetInt("score", -1));
		c.UpdateScore(50);
		Assert.Equal("+50", Text("score change"));
		Input("wait 1.5");
		Assert.InRange(c.scoretext2.color.a, 1.4f, 1.6f);
		Input("wait 2");
		Assert.Null(c.scoretext2.text);
		Assert.Equal("Score: 50", Text("score"));
	}

	[Fact]
	public void TutorialLeadsThroughItsPopupsOneAtATime() {
		Control c = Level1(("tutor", 1));
		// Each popup waits for its cue: gas, about three seconds after braking, three more
		// seconds, the pickup, then the delivery.
		Input("click closeTutor 0", "click button_play", "gas 1", "wait 1");
		Assert.True(Open("tutorial popup 1"));
		Input("click closeTutor 1", "click button_play", "brake", "wait 3.1");
		Assert.True(Open("tutorial popup 2"));
		Input("click closeTutor 2", "click button_play", "wait 3.1");
		Assert.Equal(new[] { "tutorial popup 3" }, GameObject.FindGameObjectsWithTag("menu").Select(g => g.name));
		Input("click closeTutor 3", "click button_play");
		DriveTo(c, 30);
		Assert.True(Open("tutorial popup 4"));
		Input("click closeTutor 4", "click button_play");
		DriveTo(c, 110);
		Assert.True(Open("tutorial popup 5"));
		Input("click closeTutor 5");
		Assert.Equal(0, PlayerPrefs.GetInt("tutor"));
		// Closing the last popup stores tutor 0; two toggles store 1 again.
		Input("toggle", "toggle");
		Assert.Equal(1, PlayerPrefs.GetInt("tutor"));
	}

	[Fact]
	public void PauseStopsPlayUntilResumed() {
		Control c = Level1();
		// Pausing freezes the timer at 0:34 for two seconds; a second after play it reads 0:33.
		Input("wait 0.1", "click button_pause", "wait 2");
		Assert.True(Open("pause menu"));
		Assert.Equal("Time: 0:34", Text("timer"));
		Input("click button_play", "wait 1");
		Assert.False(Open("pause menu"));
		Assert.Equal("Time: 0:33", Text("timer"));
	}

	[Fact]
	public void LeaveButtonsLoadTheirScenes() {
		Control c = Level1();
		Input("click button_exit");
		Assert.Equal("Screen1", Application.loadedLevelName);
		Level1();
		Input("click button_shop");
		Assert.NotNull(Object.FindObjectOfType<fireshop>());
		c = Level1();
		// Replay with lvlcount 7 stores LevelEnded0 1 and reloads Level1 with a new Control.
		c.lvlcount = 7;
		Input("click button_replay");
		Assert.Equal(1, PlayerPrefs.GetInt("LevelEnded0"));
		Assert.NotEqual(c, Object.FindObjectOfType<Control>());
	}

	[Fact]
	public void CameraButtonCyclesTheViews() {
		Control c = Level1();
		// The first press raises CarCamera to 30 and targets View[1], reached within two seconds;
		// the next drops it to 4.36, and in cannon mode presses go to View[5] then View[6].
		Input("click button_cam");
		Assert.Equal(30, c.CarCamera.height);
		Assert.Equal(c.View[1].transform, c.my_camera.target);
		Input("wait 2");
		Assert.True((c.my_camera.transform.position - c.View[1].transform.position).magnitude < 1);
		Input("click button_cam");
		Assert.Equal(4.36f, c.CarCamera.height);
		Input("click button_ugon", "click button_cam");
		Assert.Equal(c.View[5].transform, c.my_camera.target);
		Input("click button_cam", "wait 0.1");
		Assert.Equal(c.View[6].transform, c.my_camera.target);
	}

	[Fact]
	public void RadioAndGearButtonsSwitch() {
		Control c = Level1();
		Input("click button_radio");
		Assert.True(c.radio_source.isPlaying);
		Input("click button_radio");
		Assert.False(c.radio_source.isPlaying);
		Input("click button_kprD");
		Assert.True(c.kppR_btn.activeSelf && !c.kppD_btn.activeSelf);
		Input("click button_Kprf");
		Assert.True(c.kppD_btn.activeSelf && !c.kppR_btn.activeSelf);
	}

	[Fact]
	public void UgonParksTheCarForTheCannonAndGivesItBack() {
		Control c = Level1();
		// Ugon stops the car at mass 5000 and gives the joystick control; pressing again restores
		// 1500, driving and View[3].
		Input("gas 1", "wait 1", "click button_ugon", "wait 1");
		Assert.Equal(0, c.carcontroll.speed);
		Assert.Equal(5000, c.car_transform.GetComponent<Rigidbody>().mass);
		Assert.True(c.joy1.GetComponent<Canvas>().enabled && c.move_btn.activeSelf);
		Input("click button_ugon", "wait 1");
		Assert.True(c.carcontroll.speed > 10);
		Assert.Equal(1500, c.car_transform.GetComponent<Rigidbody>().mass);
		Assert.Equal(c.View[3].transform, c.my_camera.target);
	}

	[Fact]
	public void HitsDamageTheCarUntilItExplodes() {
		Control c = Level1();
		Damage_car car = c.car_transform.GetComponent<Damage_car>();
		GameController bots = Object.FindObjectOfType<GameController>();
		// One bot at most; the drive is expected to bring one hit costing one point, and 499 shows
		// as 0.998, 499 of 500.
		bots.botMax = 1;
		bots.MakeBot();
		Input("gas 1", "wait 5", "steer 0.8", "wait 0.4", "steer 0", "wait 1.5");
		Assert.Equal(499, car.health);
		Assert.Equal(0.998f, c.life_bar.transform.localScale.x, 3);
		// Health 150 starts fx_fire; below zero the car explodes, the run ends and the bots are
		// gone.
		car.health = 150;
		Input("wait 0.1");
		Assert.Equal(1, Count("fx_fire"));
		car.health = -1;
		Input("wait 0.1");
		Assert.True(Open("end menu"));
		Assert.Equal(1, Count("Explosion"));
		Assert.Equal(0, bots.botNum);
	}

	[Fact]
	public void WaterWrecksTheCarAtOnce() {
		Control c = Level1();
		// A Water sphere of radius 2 at z 3 reaches the car where it starts.
		Obj("Water", 0, 3, 2);
		Input("wait 0.1");
		Assert.True(c.car_transform.GetComponent<Damage_car>().health <= 0);
		Assert.True(Open("end menu"));
	}

	[Fact]
	public void CarKillsPedestrianWhoseSlotIsFilledAgain() {
		Control c = Level1(("score", 100));
		Input("wait 0.1");
		Death_man[] men = Object.FindObjectsOfType<Death_man>();
		// Steering into the pedestrians kills one and costs 5 of 100; the dead Death_man compares
		// equal to null under the stub's ==, so Single finds it, and its res_Man slot is cleared
		// to 0.
		Input("gas 1", "steer 1", "wait 0.5", "steer 0", "wait 1.5");
		Assert.Equal(95, c.score);
		Death_man dead = men.Single(m => m == null);
		Assert.Equal(0, dead.ai_Man.res_Man.man[dead.ai_Man.i]);
		Assert.Equal(1, Count("Blood_man"));
		// The dead one's material goes to the disabled meshcganger, and five seconds later three
		// pedestrians are back.
		Assert.Equal(dead.meshObj.material, Object.FindObjectsOfType<meshcganger>().Single(m => !m.enabled).meshObj.material);
		Input("wait 5");
		Assert.Equal(3, Object.FindObjectsOfType<Death_man>().Length);
	}

	[Fact]
	public void PedestrianDiesWithoutPenaltyFromHealthOrColliders() {
		Control c = Level1(("score", 100));
		Input("wait 0.1");
		Death_man[] men = Object.FindObjectsOfType<Death_man>();
		// Three deaths, by health, by a Car_player1 sphere and by a sphere tagged collider, each
		// leave blood and none costs score.
		men[0].GetComponent<Player>().health = -1;
		Obj("Car_player1", men[1].transform.position.x, men[1].transform.position.z, 1);
		Obj("rock", men[2].transform.position.x, men[2].transform.position.z, 1, "collider");
		Input("wait 0.1");
		Assert.Empty(Object.FindObjectsOfType<Death_man>());
		Assert.Equal(3, Count("Blood_man"));
		Assert.Equal(100, c.score);
	}

	[Fact]
	public void StarsShowTheWantedStatus() {
		Control c = Level1();
		c.status = 3;
		Input("wait 0.6");
		Assert.Equal(3, Object.FindObjectOfType<stars>().star.Count(s => s.activeSelf));
	}

	[Fact]
	public void GameControllerMakesBotsUpToItsMaximum() {
		Level1();
		GameController bots = Object.FindObjectOfType<GameController>();
		bots.botMax = 2;
		// The third call goes past botMax 2 and adds nothing; Replay clears the bots by the next
		// frame.
		bots.MakeBot();
		bots.MakeBot();
		bots.MakeBot();
		Assert.Equal(2, Count("bot"));
		bots.Replay();
		Input("wait 0.1");
		Assert.Equal(0, Count("bot"));
	}
}
