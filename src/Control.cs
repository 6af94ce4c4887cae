/*
 * Runs one play session. Start puts the player in the car. StartMiss reads the saved mission
 * number and upgrades from PlayerPrefs and activates random patient targets. Update then counts
 * the mission clock down, drains the water bar while the car moves, and starts a new mission
 * whenever lvlprogress reaches zero. The session ends with the end menu when the clock runs out
 * (Update) or the water bar empties (LateUpdate). Every pausing path here sets Pause and
 * Time.timeScale together; other components read Pause, waterbarcurrent and end_menu, and call
 * UpdateScore. The button_ methods are UI callbacks that play a click, clear UI.button and
 * UI.butt, and then switch pause, camera view, car or on-foot mode, or scene.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine.SceneManagement;


public class Control : MonoBehaviour {

	public AudioClip Butt;
	public Camera GUICam;
	public string name_car;
	public float Add_accel=0.1f;
	/// <summary>
	/// Index into View for the current camera target; button_cam cycles 0 and 1 in car mode and 5
	/// and 6 on foot.
	/// </summary>
	public int cam;
	public GameObject camera;
	public RCCCarCamera CarCamera;
	public GameObject[] View;
	public GameObject Player;
	public GameObject player_detected;
	public Transform car_transform;
	public RCCCarControllerV2 carcontroll;
	public GameObject car_body;
	public GameObject car_salon;
	public GameObject player_mesh;
	public GameObject Win_menu;
	public GameObject end_menu;
	public GameObject pause_menu;
	/// <summary>
	/// Set together with Time.timeScale = 0 by each pause path; while true, Update skips every
	/// timer and mission check.
	/// </summary>
	public bool Pause;
	public bool Quit;
	public bool Replay;
	public ScreenFader screenFader;
	bool move;
	Vector2 xy_move_gui;
	public GameObject joystick;
	public Vector2 xy_move;
	public float accel;
	public bool brake;
	public GameObject by_auto_btn;
	public GameObject by_shoot_btn;
	public GameObject move_btn;
	public GameObject kppD_btn;
	public GameObject kppR_btn;
	public GameObject ugon;
	public GameObject life_bar;
	public int botnum;
	public bool mission;
	/// <summary>
	/// Found in Start; UpdateS writes its bot spawn settings and calls MakeBot on it.
	/// </summary>
	public GameController cc;
	public AudioClip[] radio;
	public int i_radio;
	public AudioSource radio_source;
	bool start;
	float _t;
	/// <summary>
	/// Escalation state used only by UpdateS: status 0–5 picks the spawn settings and rises while
	/// aggression exceeds multiple * status.
	/// </summary>
	public int status;
	public int aggression;
	public int multiple;
	bool radiob;
	public Cam my_camera;
	bool missOn;
	/// <summary>
	/// Seconds left on the mission clock; newmiss adds to it for each patient and Update subtracts
	/// deltaTime unless Timer is set.
	/// </summary>
	public float time;
	/// <summary>
	/// Every patient found at start, kept in this array after they are deactivated so newmiss can
	/// re-enable them.
	/// </summary>
	public patient[] missions;
	public GameObject currmiss;
	public float diff;
	public float diffcoaf;
	/// <summary>
	/// Full water amount, 200 + 20 per level of lvl[1]; waterbarcurrent is what remains, lowered
	/// here while driving and by Move_player while spraying.
	/// </summary>
	public float waterbar;
	public float waterbarcurrent;
	public int capacity;
	public int currentcapacity;
	public float power;
	public float enginespeed;
	/// <summary>
	/// Upgrade levels from PlayerPrefs keys lvl0 to lvl2, each defaulting to 1: index 0 sets engine
	/// speed, 1 water, 2 patient capacity.
	/// </summary>
	int[] lvl;
	public Text scoretext;
	public Text scoretext2;
	public Text scoretext3;
	public Text lvltext;
	public Text firetext;
	public Text capacitytext;
	public int score;
	/// <summary>
	/// Running mission number; each five missions form one emergency call, shown as lvlcount / 5 +
	/// 1.
	/// </summary>
	public int lvlcount;
	public int lvlprogress;
	public GameObject joy1;
	public Text timer;
    public GameObject wbar;
	public GameObject wbarColor;


    public bool TUTOR;
    public bool tutorOpened;

    public GameObject _TUTOR;
	public GameObject[] Tutotial;
    public bool oneshot;
    public bool fade;
    /// <summary>
    /// Seconds left to show the score-change text; UpdateScore sets it to 3.
    /// </summary>
    public float timeradd;

    public Toggle tut;
	public GameObject[] migalka;
	/// <summary>
	/// Cycles from 0 to 1 second to alternate the two migalka objects.
	/// </summary>
	public float migalkatimer;
	public GameObject misstext;
	public float misstimer;

	public float fueltimer;
	/// <summary>
	/// While true the mission clock stops counting down.
	/// </summary>
	public bool Timer;

    // Use this for initialization



    void Start () {
	
		Debug.Log("Старт");




		start = true;
		cc = FindObjectOfType<GameController> ();
		i_radio = 0;
		ugon.SetActive (false);

		cam = 0;
		my_camera.target = View [0].transform;
		my_camera.Switch = true;
		camera.transform.localPosition = Vector3.zero;
		camera.transform.localEulerAngles = Vector3.zero;
		Quit = false;
		Replay = false;
		Pause = false;
		end_menu.SetActive (false);
		pause_menu.SetActive (false);
		by_auto_btn.SetActive (true);
		// start was set just above, so this block always runs in Start: it parents player_detected
		// to the car, enables the controller, hides Player and retargets the camera to View[3],
		// replacing the View[0] target set earlier.
		if (start) {
			Debug.LogError ("Нажали");

			GetComponent<AudioSource> ().PlayOneShot (Butt);
			UI.button = null;
			UI.butt = 0;
			move_btn.SetActive (false);
			player_detected.transform.parent = car_transform;
			car_transform.GetComponent<RCCCarControllerV2> ().enabled = true;
			player_detected.transform.localPosition = new Vector3 (0, player_detected.transform.localPosition.y, 0);
			player_detected.transform.localEulerAngles = Vector3.zero;

			Player.SetActive (false);
			by_auto_btn.SetActive (true);
			my_camera.target = View [3].transform;
			my_camera.Switch = true;
			camera.transform.localPosition = Vector3.zero;
			camera.transform.localEulerAngles = Vector3.zero;
			cam = 0;
			start = false;
		}
		// StartMiss runs before the listener is attached, because loadprefs sets tut.isOn and an
		// attached listener would be invoked by that change.
		StartMiss ();

		tut.onValueChanged.AddListener(delegate {
			ValueChangeCheck();
		});

		


		
	}


	/// <summary>
	/// Persists the toggle as tutor 1 or 0, the same key loadprefs reads and closeTutor clears.
	/// </summary>
	void ValueChangeCheck()
	{
		if (tut.isOn)
		{
			PlayerPrefs.SetInt("tutor", 1);
			TUTOR = true;
		}
		else
		{
			PlayerPrefs.SetInt("tutor", 0);
			TUTOR = false;
		}
	}

	/// <summary>
	/// Example: lvlcount 7 shows emergency call 7 / 5 + 1 = 2; Update calls this every unpaused
	/// frame.
	/// </summary>
	void UpdateGUI()
	{
		lvltext.text = "Mission: " + lvlcount;
		firetext.text = "Emergency call: " + (lvlcount / 5 + 1);
		capacitytext.text = "Patient: " + currentcapacity + "/" + capacity;
	}


	/// <summary>
	/// Adds sc (negative for penalties), clamps the total at zero and saves it, then both labels
	/// read it back from PlayerPrefs. An sc of 0, as loadprefs passes, leaves the delta text as it
	/// was but still restarts its 3-second display.
	/// </summary>
	public void UpdateScore(int sc)
	{
		score += sc;
		if (score < 0)
			score = 0;
		PlayerPrefs.SetInt("score", score);
		if (sc > 0)
		scoretext2.text = "+" + sc.ToString();
		else if (sc<0)
			scoretext2.text = sc.ToString() + " penalty";
		timeradd = 3;
		scoretext.text = "Score: " + PlayerPrefs.GetInt("score", 0).ToString();
		scoretext3.text = "Score: " + PlayerPrefs.GetInt("score", 0).ToString();
	}


	// Обучение
	public void OpenTutor(int i)
	{
        HideJOY();
		// tutorOpened blocks a second panel until closeTutor clears it; it is set even when TUTOR
		// is off, in which case the call only unpauses and hides the joystick.
		if (!tutorOpened)
		{
			if (TUTOR)
			{
				Tutotial[i].SetActive(true);
				Pause = true;
				Time.timeScale = 0;
			}
			else
			{
				Pause = false;
				Time.timeScale = 1;
			}
			tutorOpened = true;
		}
	}

	public void closeTutor(int i)
	{
		Tutotial[i].SetActive(false);
		tutorOpened = false;
        // Panel 1 chains to panel 2 and panel 2 to panel 3, each after a 3-second delay; closing
        // panel 5 turns the tutorial off for later sessions.
        if (i == 1)
        {
            StartCoroutine(Mission(2));
        }
        if (i >= 2 && i < 3)
        {
            StartCoroutine(Mission(i + 1));
        }
        if (i == 5)
        {
			PlayerPrefs.SetInt("tutor", 0);
			TUTOR = false;
        }
		
    }


	void loadprefs()
	{
		lvl = new int[3];
		for (int i = 0; i < lvl.Length; i++)
		{
			lvl[i] = PlayerPrefs.GetInt("lvl" + i, 1);
		}

		// With every level at its default 1 this gives waterbar 220, capacity 1 patient and engine
		// speed 27.
		waterbar = 200+(lvl[1]*20);
		waterbarcurrent = waterbar;
		capacity = lvl[2];
		currentcapacity = 0;
		enginespeed = 25 + (lvl[0] * 2);

		score = PlayerPrefs.GetInt("score", 0);


		car_transform.GetComponent<RCCCarControllerV2>().maxspeed = enginespeed;

		
		// A missing tutor key counts as on, so a first session shows the tutorial.
		if (PlayerPrefs.GetInt("tutor", 1) != 0)
		{
			TUTOR = true;
			tut.isOn = true;
		}
		else
		{
			TUTOR = false;
			tut.isOn = false;
		}

        // Passing 0 only refreshes the score labels with the loaded total.
        UpdateScore(0);

    }

	void StartMiss()
	{
		// FindObjectsOfType returns only active objects, so the patients are collected before
		// being switched off; this array is the only handle newmiss keeps on them.
		missions = FindObjectsOfType<patient>();
		foreach(patient m in missions)
			m.gameObject.SetActive(false);


		int lv = PlayerPrefs.GetInt("Location", 0);

		// The mission number starts at the first of the saved call's five: LevelCurrent 1 gives 0,
		// lifted to 1; LevelCurrent 3 gives 10, so lvlprogress is 10 / 5 + 1 = 3.
		lvlcount = PlayerPrefs.GetInt("LevelCurrent"+lv,1)*5-5;
		if (lvlcount == 0)
		{
			lvlcount = 1;
		}

		lvlprogress = lvlcount / 5 + 1;

		newmiss ();

		loadprefs ();
		carcontroll = car_transform.GetComponent<RCCCarControllerV2> ();

		// TUTOR is only known after loadprefs, so panel 0 opens last.
		if (TUTOR)
		{
			OpenTutor(0);
		}

	}

	public void newmiss()
	{
       
        for (int i = 0; i < lvlprogress; i++)
        {
            // Random.Range with ints excludes the upper bound, so any patient can be chosen, and
            // the same one can come up twice; each pick still adds its time.
            currmiss = missions[UnityEngine.Random.Range(0, missions.Length)].gameObject;
            currmiss.SetActive(true);
			// Time per patient depends on distance: at 60 units, early missions (lvlcount below 3)
			// get 60 / 1.5 + 15 = 55 s and later ones 60 / 2.5 = 24 s, added to the time that
			// remains.
			if (lvlcount<3)
			{
				time += (Player.transform.position - currmiss.transform.position).magnitude / 1.5f + 15;
			}
			else time += (Player.transform.position - currmiss.transform.position).magnitude / 2.5f;
        }
    }

    IEnumerator Mission(int i)
    {
        // WaitForSeconds uses scaled time, so the delay does not advance while timeScale is 0.
        yield return new WaitForSeconds(3f);

		OpenTutor(i);
	}

	void Win()
	{
		Time.timeScale = 0;
		Win_menu.SetActive (true);
		// button_pause disables the car and hides the joystick; its pause menu is then hidden
		// again so only Win_menu shows.
		button_pause ();
		pause_menu.SetActive(false);
		PlayerPrefs.SetInt("Win", 1);
	}

	void SavePlayerLevel()
    {
		int loc = PlayerPrefs.GetInt("Location", 0);
		// Recomputes the mission number this session began from; LevelEnded is written only once
		// lvlcount passes it, e.g. LevelCurrent 2 gives 5, and lvlcount 10 stores 10 / 5 = 2.
		int currProgress = (PlayerPrefs.GetInt("LevelCurrent" + loc,1)*5)-5;
		if (currProgress < lvlcount)
        {
			PlayerPrefs.SetInt("LevelEnded"+loc, lvlcount/5);
        }
        

    }

	 void Update () {
		if (!Pause) {

			if (TUTOR)
			{
				// Opens panel 1 once, the first time the car exceeds speed 10 in either direction
				// during the first mission.
				if (lvlcount == 1 && !oneshot && Mathf.Abs(car_transform.GetComponent<RCCCarControllerV2>().speed) > 10)
				{
					OpenTutor(1);
					oneshot = true;
				}
			}
		
			
		
			if (timeradd > 0)
			{
				timeradd -= Time.deltaTime;
				// Alpha follows the seconds left, so the delta text fades as timeradd falls from
				// 3.
				scoretext2.color = new Color(1, 1, 1, timeradd);
			}
			else
			{
                scoretext2.text = null;
            }


			if (car_transform.GetComponent<RCCCarControllerV2>().speed > 4)
			{
				// Drains 15 water on one frame in every 200 while speed exceeds 4, so the rate
				// depends on frame rate; the value can dip below zero once before being reset to
				// 0, and LateUpdate reacts to either.
				if (Time.frameCount % 200 == 1)
				{
					if (waterbarcurrent > 0)
					waterbarcurrent-=15;
					else
					{
						waterbarcurrent = 0;
					}
				}
			}


			if (misstext.activeSelf)
			{
				misstimer += Time.deltaTime;
				if (misstimer > 4)
				{
					misstimer = 0;
					misstext.SetActive(false);
				}
			}


			// Alternates the two objects every half second; a frame landing exactly on 0.5 changes
			// neither.
			if (migalkatimer < 0.5)
			{
				migalka[0].SetActive(true);
				migalka[1].SetActive(false);
			}
			else if (migalkatimer > 0.5 && migalkatimer < 1)
			{
				migalka[1].SetActive(true);
				migalka[0].SetActive(false);
			}
			else if (migalkatimer > 1)
			{
				migalkatimer = 0;
			}
			migalkatimer += Time.deltaTime;




			if (!Timer)
            {
				time -= Time.deltaTime;
			}
			
			string s;
			// Formats whole seconds as m:ss, e.g. 125.7 truncates to 125 and shows 2:05.
			if ((int)time % 60 < 10)
			{
				s = ((int)time/60).ToString() + ":0" + ((int)time%60).ToString() ;
			}
            else
            {
				s = ((int)time / 60).ToString() + ":" + ((int)time % 60).ToString() ;
			}

			timer.text = "Time: " + s;



			UpdateGUI();
			// Bar width is the fraction of water left; below a quarter (under 55 at the default
			// 220) the colored fill blinks on a 0.7-second cycle.
			wbar.transform.localScale = new Vector3(waterbarcurrent/waterbar, 0.5f, 1);
			if (waterbarcurrent < (waterbar /4))
			{
				fueltimer += Time.deltaTime;
				if (fueltimer < 0.3)
				{
					wbarColor.SetActive(false);
				}
				else if (fueltimer > 0.3 && fueltimer < 0.7)
				{
					wbarColor.SetActive(true);
                }
				else if (fueltimer > 0.7)
				{
					fueltimer = 0;
				}
			}
			else
			{
				wbarColor.SetActive(true);
			}

			if (time > 0){
			// lvlprogress reaching 0 means this mission's patients are delivered and fires put out;
			// hospital and firebar lower it.
			if (lvlprogress <= 0) {
				// currLvl is the call number before this mission counts; crossing a multiple of
				// five (lvlcount 4 to 5 gives 1 then 2) wins the call.
				int currLvl = lvlcount / 5 + 1;
				lvlcount++;



				// Progress is saved before Win can pause the game.
				SavePlayerLevel();

					int updlvl = (lvlcount / 5 + 1);

					if (updlvl > currLvl)
					{
						Win();
					}
					// The next mission needs lvlcount / 5 + 1 targets, and the bonus grows with
					// lvlcount, e.g. 5 * 40 = 200.
					lvlprogress = lvlcount / 5 + 1;
				newmiss ();
				UpdateScore (lvlcount * 40);

			}
			}	else {
				// Clock ran out: the same stop sequence LateUpdate uses for an empty water bar.
				Pause = true;
				car_transform.GetComponent<RCCCarControllerV2> ().enabled = false;
					HideJOY();
					Time.timeScale = 0;
					end_menu.SetActive (true);
					
			}
			
		

	}
}

	private void LateUpdate()
	{
        // Runs after every Update, including Move_player's water drain, so an empty bar stops the
        // car in the frame it empties; velocity is zeroed because disabling the controller does
        // not halt the rigidbody.
        if (waterbarcurrent <= 0)
        {
			car_transform.GetComponent<RCCCarControllerV2>().rigid.velocity = Vector3.zero;
			Pause = true;
			car_transform.GetComponent<RCCCarControllerV2>().enabled = false;
			HideJOY();
			Time.timeScale = 0;
			end_menu.SetActive(true);
		}
            
    }

	// Методы для скрытия и открытия джойстика, например во время обучения
    public void HideJOY()
    {
		// Toggles only the Canvas component, leaving joy1 itself active.
		joy1.GetComponent<Canvas>().enabled = false;
    }
	public void ShowJOY()
    {
		joy1.GetComponent<Canvas>().enabled = true;
    }

	/// <summary>
	/// Escalates bot spawning by status 1–5 from aggression and bot counts. Nothing calls it.
	/// </summary>
	void UpdateS () {
		if (!Pause) {
			// _t counts seconds since the last spawn and is also compared with half the spawn
			// delay to step status down.
			_t += Time.deltaTime;
			if (!mission) {

				// With no bots left and status above 0, once _t passes half of botAddDelay status
				// falls by one per frame down to 0, and aggression is reset.
				if (cc.botNum<1 && botnum < 1 && status != 0) {
					if (_t > cc.botAddDelay / 2) {
						status--;
					}
					aggression = 0;
				}

				// Status rises by one per frame while aggression exceeds multiple * status, capped
				// at 5; e.g. multiple 3 at status 2 needs aggression above 6.
				if (aggression > multiple * status && status < 5) {
					status++;
				}
			}
			// Each status sets the spawn interval and cc.botMax and spawns one bot whenever _t
			// exceeds the interval, restarting _t; status 0 spawns nothing.
			if (status == 1) {
				cc.botAddDelay = 15;
				cc.botMax = 2;
				
				if (_t > cc.botAddDelay) {
						_t = 0;
						cc.MakeBot ();
					}
				} else if (status == 2) {
				cc.botAddDelay = 10;
				cc.botMax = 5;
					if (_t > cc.botAddDelay) {
						_t = 0;
						cc.MakeBot ();
					}
				} else if (status == 3) {
				cc.botAddDelay = 6;
				cc.botMax = 10;
					if (_t > cc.botAddDelay) {
						_t = 0;
						cc.MakeBot ();
					}
				} else if (status == 4) {
				cc.botAddDelay = 5;
				cc.botMax = 8;
                    if (_t > cc.botAddDelay) {
						_t = 0;
						cc.MakeBot ();
					}
				} else if (status == 5) {
				cc.botAddDelay = 4;
				cc.botMax = 10;
                    if (_t > cc.botAddDelay) {
						_t = 0;
						cc.MakeBot ();
					}
				}
		}
	}

	public void button_pause()
	{
		GetComponent<AudioSource> ().PlayOneShot (Butt);
		UI.button = null;
		UI.butt = 0;
		misstext.SetActive(false);
		Pause = true;
		Time.timeScale = 0;
		// With by_auto_btn hidden, button_cam and button_ugon take their on-foot branches while
		// paused.
		by_auto_btn.SetActive (false);
		pause_menu.SetActive (true);
		HideJOY();
		car_transform.GetComponent<RCCCarControllerV2> ().enabled = false;
	}

	public void button_radio()
	{
		GetComponent<AudioSource> ().PlayOneShot (Butt);
		UI.button = null;
		UI.butt = 0;
		// radiob tracks play state; i_radio advances on every press and wraps to 0 past the last
		// clip.
		radiob = !radiob;
		if (!radiob) {
			radio_source.Stop ();
		} else {
			radio_source.Play ();
		}
		i_radio++;
		if (i_radio > radio.Length - 1) {
			i_radio = 0;
		}
	}

	public void button_cam()
	{
			// An active by_auto_btn marks car mode: presses cycle cam between 0 and 1 and set the
			// car camera height to 4.36 or 30.
			if (by_auto_btn.activeSelf) {
				GetComponent<AudioSource> ().PlayOneShot (Butt);
				UI.button = null;
				UI.butt = 0;
				cam++;
				if (cam >= 2) {
					cam = 0;
				}
				switch (cam) {
				case 0:
					CarCamera.height = 4.36f;
					break;
				case 1:
				CarCamera.height = 30f;
					break;
				}
				if (cam == 3) {
					my_camera.Switch = true;
				} else {
					my_camera.Switch = false;
				}
				my_camera.target = View [cam].transform;
				Debug.Log ("VIEW" + cam);

				camera.transform.localPosition = Vector3.zero;
				camera.transform.localEulerAngles = Vector3.zero;
			} else {
				GetComponent<AudioSource> ().PlayOneShot (Butt);
				UI.button = null;
				UI.butt = 0;		
				cam++;
				// On foot, cam cycles 5 and 6: any value outside that range, such as the 6 + 1 = 7
				// after button_ugon, restarts at 5; only view 5 sets Switch.
				if (cam >= 7 | cam <= 4) {
					cam = 5;
				}
				my_camera.target = View [cam].transform;
				if (cam == 5) {
					my_camera.Switch = true;
				} else {
					my_camera.Switch = false;
				}
				camera.transform.localPosition = Vector3.zero;
				camera.transform.localEulerAngles = Vector3.zero;	
			}

	}

	public void button_ugon()
	{
		// An active by_auto_btn means the player is driving, so this branch leaves the car.
		if (by_auto_btn.activeSelf) {
			Debug.LogError ("Нажали");
			car_transform.GetComponent<Rigidbody>().velocity = Vector3.zero;
			car_transform.GetComponent<RCCCarControllerV2> ().enabled = false;
			car_transform.GetComponent<Rigidbody>().velocity = Vector3.zero;
			// A heavy mass makes the parked car hard to push; the driving branch restores 1500.
			car_transform.GetComponent<Rigidbody>().mass = 5000;
			GetComponent<AudioSource> ().PlayOneShot (Butt);
			UI.button = null;
			UI.butt = 0;
			ShowJOY();
			move_btn.SetActive (true);
			my_camera.target = View [5].transform;
			my_camera.Switch = true;
			camera.transform.localPosition = Vector3.zero;
			camera.transform.localEulerAngles = Vector3.zero;
			car_transform.GetComponent<RCCCarControllerV2> ().enabled = false;
			by_auto_btn.SetActive (false);
			// cam 6 makes the next button_cam press wrap to view 5.
			cam = 6;
		} else {
			car_transform.GetComponent<RCCCarControllerV2> ().enabled = true;
			car_transform.GetComponent<Rigidbody>().mass = 1500;
			Debug.LogError ("Нажали");
			GetComponent<AudioSource> ().PlayOneShot (Butt);
			UI.button = null;
			UI.butt = 0;
			move_btn.SetActive (false);
			HideJOY();
			car_transform.GetComponent<RCCCarControllerV2> ().enabled = true;
			by_auto_btn.SetActive (true);
			my_camera.target = View [3].transform;
			my_camera.Switch = true;
			camera.transform.localPosition = Vector3.zero;
			camera.transform.localEulerAngles = Vector3.zero;
			cam = 0;
		}

	}

	public void button_exit()
	{
        GetComponent<AudioSource> ().PlayOneShot (Butt);
        UI.button = null;
        UI.butt = 0;
		Quit = true;
		// Time.timeScale is global and survives a scene load, so it is reset before leaving a
		// paused menu; button_shop does the same.
		Time.timeScale = 1;
		screenFader.fadeState = ScreenFader.FadeState.In;
		Application.LoadLevel ("Screen1");
	}

    public void button_shop()
    {
        GetComponent<AudioSource>().PlayOneShot(Butt);
        UI.button = null;
        UI.butt = 0;
        Quit = true;
        Time.timeScale = 1;
        screenFader.fadeState = ScreenFader.FadeState.In;
        Application.LoadLevel("Screen3");
    }

    public void button_replay()
	{
		GetComponent<AudioSource> ().PlayOneShot (Butt);
		UI.button = null;
		UI.butt = 0;
		Replay = true;
		Time.timeScale = 1;
		// Mission progress is saved before the current scene reloads.
		SavePlayerLevel();

		screenFader.fadeState = ScreenFader.FadeState.In;
		Application.LoadLevel (Application.loadedLevelName);
	}

	public void button_kprD()
	{
		GetComponent<AudioSource> ().PlayOneShot (Butt);
		UI.button = null;
		UI.butt = 0;
		// Swaps which of the two gear buttons is visible; button_Kprf does the reverse.
		kppD_btn.SetActive (false);
		kppR_btn.SetActive (true);
	}

	public void button_Kprf()
	{
		GetComponent<AudioSource> ().PlayOneShot (Butt);
		UI.button = null;
		UI.butt = 0;
		kppD_btn.SetActive (true);
		kppR_btn.SetActive (false);
	}


	public void button_play()
	{
		GetComponent<AudioSource> ().PlayOneShot (Butt);
		UI.button = null;
		UI.butt = 0;
		Pause = false;
		Time.timeScale = 1;
		// Restores car mode after button_pause; the joystick stays hidden.
		by_auto_btn.SetActive (true);
		pause_menu.SetActive (false);
		end_menu.SetActive (false);
		car_transform.GetComponent<RCCCarControllerV2> ().enabled = true;
	}

}
