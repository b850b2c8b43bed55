/*
 * Each frame this component copies its own rotation into shared static angles and classifies the
 * screen as tall or wide. While an encounter is pending, it counts down two timers. timein runs
 * until an animal prefab is spawned. time_wave runs until the next radar ping, whose far, medium
 * or near tier depends on how much of timein is left. A ping plays a sound, attaches a radar
 * effect, sets the hint text and rolls ball_roll, which may spawn a ball prefab on a later frame.
 * The public button handlers only set flags and indices; the next Update pauses time and draws the
 * collection grid or one animal's description from them.
 */
using UnityEngine;
using UnityEngine.UI;

public class giroscope : MonoBehaviour
{

/// <summary>
/// Number of balls the player holds, loaded from "poketballs" with a default of 3. It is shown as
/// "x N", it must be at least 1 for an animal to spawn, and at 1 or fewer it raises the ball odds
/// of every ping.
/// </summary>
public static float poketball;
/// <summary>
/// Seconds left until the next animal spawn. It also picks the ping tier: 20 or more is far, 11 to
/// 20 is medium and 1 to 11 is near.
/// </summary>
public static float timein;
/// <summary>
/// Seconds until the next radar ping. It starts at 0, so the += 5 in Start makes the first ping
/// come 5 seconds in.
/// </summary>
private float time_wave;
public int n;
/// <summary>
/// Starts at 0, so no ball can spawn before the first ping rolls a value.
/// </summary>
private int ball_roll;
private float respavn_cat;
/// <summary>
/// Gates both countdowns and the spawn check. The spawn check clears it. In this class only Start
/// sets it back to true.
/// </summary>
public static bool cat_active;
/// <summary>
/// Raised by button_menu and cleared by button_back. While it is true, Update pauses time and
/// redraws the collection menu every frame.
/// </summary>
public static bool menu_collection;
public static bool poket_ball_spawn_active;
/// <summary>
/// At most one of the four hint flags is set at a time, because every ping and every spawn assigns
/// all four. Update turns the set one into the text of text_now.
/// </summary>
bool hint_far;
bool hint_medium;
bool hint_near;
/// <summary>
/// True while the rating panel must be shown. Update re-pauses time every frame until
/// button_rate_yes or button_rate_no clears it.
/// </summary>
bool rate_gp;
/// <summary>
/// Counts menu openings for the rating prompt. It is persisted under "rate_newgame" so the count
/// carries across sessions.
/// </summary>
private float rate_newgame;
public static bool hint_found;
/// <summary>
/// The animal picked in the collection, 1 to 12 as set by the button_catN handlers. It stays 0
/// until a button is pressed.
/// </summary>
private float cat_collection;
/// <summary>
/// Chooses between the description panel (true) and the grid of animal slots (false) while the
/// collection menu is open.
/// </summary>
private bool collection_cat;
private int random_recl;
public AudioClip ping;
public GameObject button_menu_off;
public GameObject radar_effect; 
public GameObject radar_line;
public GameObject pball;

GameObject currect_cat;
/// <summary>
/// Animal prefabs that the spawn indexes at random. With an empty array, Random.Range(0, 0) returns
/// 0 and cats[0] throws.
/// </summary>
public GameObject[] cats;
public Text text_now;
public Text text_pokeball; 
public AudioClip click;

/// <summary>
/// Holds the last 1-to-3 roll made by the collection buttons; only a 2 requests an ad.
/// </summary>
int ad_roll;

public GameObject img_cat_description;
public Text text_name;
public Text text_description;
public Text text_coins;	

public GameObject panel_menu_collection;  
public GameObject panel_center_ipad;
public GameObject panel_center_iphone;
public GameObject panel_description;
public GameObject panel_please_rate;


// iphone button
public GameObject button_cat1_ph;
public GameObject button_cat2_ph;	
public GameObject button_cat3_ph;
public GameObject button_cat4_ph;
public GameObject button_cat5_ph;
public GameObject button_cat6_ph;
public GameObject button_cat7_ph;
public GameObject button_cat8_ph;
public GameObject button_cat9_ph;
public GameObject button_cat10_ph;
public GameObject button_cat11_ph;
public GameObject button_cat12_ph;

public GameObject no_cat1_ph;
public GameObject no_cat2_ph;	
public GameObject no_cat3_ph;
public GameObject no_cat4_ph;
public GameObject no_cat5_ph;
public GameObject no_cat6_ph;
public GameObject no_cat7_ph;
public GameObject no_cat8_ph;
public GameObject no_cat9_ph;
public GameObject no_cat10_ph;
public GameObject no_cat11_ph;
public GameObject no_cat12_ph;


// ipad 

public GameObject button_cat1_pad;
public GameObject button_cat2_pad;	
public GameObject button_cat3_pad;
public GameObject button_cat4_pad;
public GameObject button_cat5_pad;
public GameObject button_cat6_pad;
public GameObject button_cat7_pad;
public GameObject button_cat8_pad;
public GameObject button_cat9_pad;
public GameObject button_cat10_pad;
public GameObject button_cat11_pad;
public GameObject button_cat12_pad;

public GameObject no_cat1_pad;
public GameObject no_cat2_pad;	
public GameObject no_cat3_pad;
public GameObject no_cat4_pad;
public GameObject no_cat5_pad;
public GameObject no_cat6_pad;
public GameObject no_cat7_pad;
public GameObject no_cat8_pad;
public GameObject no_cat9_pad;
public GameObject no_cat10_pad;
public GameObject no_cat11_pad;
public GameObject no_cat12_pad;




// dl cat IMG

public Sprite cat01;
public Sprite cat02;
public Sprite cat03;
public Sprite cat04;
public Sprite cat05;
public Sprite cat06;
public Sprite cat07;
public Sprite cat08;
public Sprite cat09;
public Sprite cat10;
public Sprite cat11;
public Sprite cat12;

/// <summary>
/// Static so other scripts can read this object's pitch and yaw. Update limits rotX to the range 0
/// up to 90.
/// </summary>
public static float rotX;
public static float rotY;
private float display_ratio; 
private float screen_height; 
private float screen_width;
/// <summary>
/// True for tall screens (height/width above 1.4 after the 0.01 bias) and false for wide ones. It
/// picks the grid panel and the description layout.
/// </summary>
public static bool ratio_phone;


/// <summary>
/// Hides every menu panel, restores the persisted ball count and rating counter, and arms the first
/// encounter.
/// </summary>
void Start()
{
	
	panel_menu_collection.SetActive (false);

	panel_center_ipad.SetActive (false);
    panel_center_iphone.SetActive (false);
	panel_description.SetActive (false);
	panel_please_rate.SetActive (false);


	if (PlayerPrefs.HasKey ("poketballs")) {
		poketball = PlayerPrefs.GetFloat ("poketballs");
	} else {
		poketball = 3;
	}

	poket_ball_spawn_active = true;
	cat_active = true;
	menu_collection = false;
	// The int overload of Random.Range excludes the top, so the first animal comes after 30 to 69
	// whole seconds. With timein at 50, the first ping at 5 seconds sees 45 left and takes the far
	// tier.
	timein = Random.Range (30, 70);
	time_wave = time_wave + 5;
	if (PlayerPrefs.HasKey ("rate_newgame")) {
		rate_newgame = PlayerPrefs.GetFloat ("rate_newgame");
	} else {
		rate_newgame = 0f;
	}
	
}

    /// <summary>
    /// Runs the order of one frame: rotation and screen shape, pings and the ball, animal spawn,
    /// on-screen text and menus, then the rating pause.
    /// </summary>
    void Update() 
    {
		// eulerAngles reports pitch in 0..360, so a small upward tilt reads as something like 350.
		// Any value of 90 or more is folded to 0, which keeps the later Clamp(rotX, 0, 30) and
		// Clamp(rotX, 0, 20) from getting wrapped angles.
		Vector3 rot = transform.rotation.eulerAngles;

		rotX = rot.x;   
		rotY = rot.y;   
		if (rotX >= 90) {

			rotX = 0;  
		}	


		screen_height = Screen.height; 
		screen_width = Screen.width;


		// Example: a 1920x1080 portrait screen gives 1.778 + 0.01, which is above 1.4, so phone. A
		// 2048x1536 screen gives 1.333 + 0.01 = 1.343, so tablet. A ratio of exactly 1.4 matches
		// neither test and keeps the previous value.
		display_ratio = (screen_height / screen_width) + 0.01f; 

		if (display_ratio > 1.4) {
		ratio_phone = true;  
		}

		if (display_ratio < 1.4) {
		ratio_phone = false;	
		}


		// Time.deltaTime is 0 while timeScale is 0, so the countdowns stop whenever the menu or
		// the rating panel has paused the game.
		if (cat_active == true) {
			timein = timein - Time.deltaTime;
			time_wave = time_wave - Time.deltaTime;

			// A radar ping in an earlier frame rolls ball_roll. A ball appears only when that roll hit
			// 7 and no ball is pending. Re-rolling ball_roll into 0..99 stops a repeat spawn.
			// pball_script sets poket_ball_spawn_active back to true when the ball is tapped.
			if (ball_roll == 7 && poket_ball_spawn_active == true) {
				// The ball appears at the fixed point (0, 1, -10), turned to this object's yaw
				// plus up to 15 degrees either way. Its pitch is capped at 30 degrees.
				Instantiate (pball, new Vector3 (0, 1, -10), Quaternion.Euler (Mathf.Clamp (rotX, 0, 30), rotY + Random.Range (-15f, 15f), 0));
				ball_roll = Random.Range (0, 100);
				poket_ball_spawn_active = false;
			}


			if (time_wave <= 0 && timein >= 20) {
				// The effect is reparented through transform.parent, which keeps its world
				// position. That is why localPosition is set afterwards, to place it at (0, 0.6,
				// 0) under radar_line.
				GameObject clon = Instantiate (radar_effect, new Vector3 (0, 0, 0), Quaternion.Euler (270, 0, 0));  
				clon.transform.parent = radar_line.transform;   
				clon.transform.localPosition = new Vector3 (0, 0.6f, 0);        

				// Rolling 2..8 when the player has 1 ball or fewer makes ball_roll == 7 a 1-in-7
				// chance, against 1-in-13 for 0..12. Players low on balls get them more often.
				if (poketball <= 1) {
					ball_roll = Random.Range (2, 9);   
				} else {
					ball_roll = Random.Range (0, 13);  
				}
				// One AudioSource serves both pings and button clicks, so the clip must be
				// assigned before every Play.
				gameObject.GetComponent<AudioSource> ().clip = ping;
				gameObject.GetComponent<AudioSource> ().Play ();
				hint_far = true;
				hint_medium = false;
				hint_near = false;
				hint_found = false;
				// The far tier is the only one that re-arms time_wave by a random 5 to 24 seconds.
				// Because it runs first and makes time_wave positive, the medium and near checks
				// below skip in the same frame.
				time_wave = time_wave + Random.Range (5, 25); 
			}


			// time_wave is already at most 0 here, so this tier fires when timein is from 11 up to
			// 20 and the far block did not fire. Ball odds are 1 in 10 for a roll of 2..11 and 1
			// in 18 for 0..17.
			if (time_wave <= 0 && timein >= 11 && time_wave <= 19) {
				GameObject clon = Instantiate (radar_effect, new Vector3 (0, 0, 0), Quaternion.Euler (270, 0, 0));
				clon.transform.parent = radar_line.transform;
				clon.transform.localPosition = new Vector3 (0, 0.6f, 0);

				if (poketball <= 1) {
					ball_roll = Random.Range (2, 12);
				} else {
					ball_roll = Random.Range (0, 18);  
				}
				gameObject.GetComponent<AudioSource> ().clip = ping;
				gameObject.GetComponent<AudioSource> ().Play ();

				hint_far = false;
				hint_medium = true;
				hint_near = false;
				hint_found = false;
				// Each medium ping pushes the spawn back by 0 to 7 seconds and schedules the next
				// ping 3 seconds later. timein at 19 plus 7 gives 26, so the next ping can fall
				// back to the far tier.
				timein = timein + Random.Range (0, 8);
				time_wave = time_wave + 3;
			}


			// Reached when timein is from 1 up to 11. Ball odds are 1 in 16 for a roll of 2..17
			// and 1 in 25 for 0..24, so near pings give balls less often than far ones.
			if (time_wave <= 0 && timein >= 1 && time_wave <= 10) {
				GameObject clon = Instantiate (radar_effect, new Vector3 (0, 0, 0), Quaternion.Euler (270, 0, 0));
				clon.transform.parent = radar_line.transform;
				clon.transform.localPosition = new Vector3 (0, 0.6f, 0);

				if (poketball <= 1) {
					ball_roll = Random.Range (2, 18);   
				} else {
					ball_roll = Random.Range (0, 25);  
				}
				gameObject.GetComponent<AudioSource> ().clip = ping;
				gameObject.GetComponent<AudioSource> ().Play ();

				hint_far = false;
				hint_medium = false;
				hint_near = true;
				hint_found = false;
				// Random.Range(0, 2) yields 0 or 1, so the near tier delays the spawn by at most 1
				// second. Pings repeat every second until timein drops below 1.
				timein = timein + Random.Range (0, 2);
				time_wave = time_wave + 1;
			}

		}



			// This check sits outside the countdown block but still requires cat_active, so it
			// fires once per encounter.
			if (timein <= 0 && cat_active == true) {

				if (poketball >= 1) {
					// The index covers the whole cats array. The animal's number, index + 1 (1..12
					// as cat01..cat12), is saved as a float under "cat_find" for other scripts.
					n = Random.Range (0, cats.Length);
					PlayerPrefs.SetFloat ("cat_find", n + 1);
					currect_cat = cats [n];
					// With camera_view1.gyro_support set, the animal appears at a fixed height of
					// 3. Otherwise its height is random in 2.1..4.1. In both cases the pitch is
					// capped at 20 degrees and the yaw matches this object.
					if (camera_view1.gyro_support == true) {

						Instantiate (currect_cat, new Vector3 (0, 3, -10), Quaternion.Euler (Mathf.Clamp (rotX, 0, 20), rotY, 0));
					} else {

						Instantiate (currect_cat, new Vector3 (0, Random.Range(2.1f,4.1f), -10), Quaternion.Euler (Mathf.Clamp (rotX, 0, 20), rotY, 0));

					}
					hint_far = false;
					hint_medium = false;
					hint_near = false;
					hint_found = true;
					cat_active = false;
					// Both timers are reloaded here, but they stay frozen until cat_active is true
					// again. The next encounter will then wait 30 to 89 seconds.
					timein = Random.Range (30, 90);
					time_wave = time_wave + 10;
				} else {
					// With no balls, the spawn is postponed by 2 to 14 seconds instead of
					// cancelled. cat_active stays true, so near-tier pings continue meanwhile. A
					// roll of 7 can still spawn a ball through the 2..17 range.
					timein = timein + Random.Range(2,15);
				}

			}

			// When all four flags are set at once, this frame leaves every text and panel as it
			// was.
			if (ball_script.caught_cat == true && menu_collection == true && collection_cat == true && intro.start_intro == true) {
				
			} else {
				text_pokeball.text = "x " + poketball;

				// The hint checks run in order, and at most one flag is true, so text_now shows a
				// single message. If all four are false, the last message stays.
				if (hint_far == true) {
					text_now.text = "Keep search...";
				}

				if (hint_medium == true) {
					text_now.text = "Animal is somewhere near...";
				}

				if (hint_near == true) {
					text_now.text = "Animal just near...";
				}

				if (hint_found == true) {
					text_now.text = "You met the animal";
				}

				if (menu_collection == true) {
				 
					// Setting timeScale to 0 stops the timers but not Update, so these panel
					// states are reapplied every frame the menu is open.
					Time.timeScale = 0;
					button_menu_off.SetActive (false);
					panel_menu_collection.SetActive(true);
					text_coins.text = "x " + poketball;


					// Every cat_collection block below sets the same layout for the screen shape:
					// 500x500 at y -350 with 32-point text for phones, 300x300 at y -230 with
					// 28-point text otherwise. Any value outside 1..12 leaves the previous
					// animal's content in place.
					if(collection_cat == true)
					{
					panel_description.SetActive (true);
    		        panel_center_iphone.SetActive (false);
	                panel_center_ipad.SetActive (false);


						// Value 1 shows sprite cat01 with its name and description. Each following
						// block pairs value N with catN in the same way.
						if (cat_collection == 1) {
						img_cat_description.GetComponent<Image> ().sprite = cat01;
							if (ratio_phone == true) {
							img_cat_description.GetComponent<RectTransform> ().sizeDelta = new Vector2 (500, 500);
							img_cat_description.GetComponent<RectTransform> ().anchoredPosition = new Vector2 (0, -350);
     						text_description.fontSize = 32;
							} else {
							img_cat_description.GetComponent<RectTransform> ().sizeDelta = new Vector2 (300, 300);
							img_cat_description.GetComponent<RectTransform> ().anchoredPosition = new Vector2 (0, -230);
     						text_description.fontSize = 28;
							}

						text_name.text = "Fox";	
						text_description.text = "Fox - a real beauty. Her warm red coat. Narrow curious snout. Ears and paws her black. But proud of the fox with its tail - a large, fluffy.";
						}

						if (cat_collection == 2) {
						img_cat_description.GetComponent<Image> ().sprite = cat02;
							if (ratio_phone == true) {
							img_cat_description.GetComponent<RectTransform> ().sizeDelta = new Vector2 (500, 500);
							img_cat_description.GetComponent<RectTransform> ().anchoredPosition = new Vector2 (0, -350);
     						text_description.fontSize = 32;
							} else {
							img_cat_description.GetComponent<RectTransform> ().sizeDelta = new Vector2 (300, 300);
							img_cat_description.GetComponent<RectTransform> ().anchoredPosition = new Vector2 (0, -230);
     						text_description.fontSize = 28;
							}


						text_name.text = "Rabbit";	
						text_description.text = "Small cowardly creature - Rabbit has a lot of enemies in the forest, wanting to eat it. To protect from them, he uses his natural camouflage and a great running speed.";
						}


						if (cat_collection == 3) {
						img_cat_description.GetComponent<Image> ().sprite = cat03;
							if (ratio_phone == true) {
							img_cat_description.GetComponent<RectTransform> ().sizeDelta = new Vector2 (500, 500);
							img_cat_description.GetComponent<RectTransform> ().anchoredPosition = new Vector2 (0, -350);
     						text_description.fontSize = 32;
							} else {
							img_cat_description.GetComponent<RectTransform> ().sizeDelta = new Vector2 (300, 300);
							img_cat_description.GetComponent<RectTransform> ().anchoredPosition = new Vector2 (0, -230);
     						text_description.fontSize = 28;
							}

						text_name.text = "Fawn Bambi";	
						text_description.text = "Little Bambi spends all day in the fun, running around the lawn and playing with his forest friends. She likes to lick the salt - it seems from her drunk.";
						}


						if (cat_collection == 4) {
						img_cat_description.GetComponent<Image> ().sprite = cat04;
							if (ratio_phone == true) {
							img_cat_description.GetComponent<RectTransform> ().sizeDelta = new Vector2 (500, 500);
							img_cat_description.GetComponent<RectTransform> ().anchoredPosition = new Vector2 (0, -350);
     						text_description.fontSize = 32;
							} else {
							img_cat_description.GetComponent<RectTransform> ().sizeDelta = new Vector2 (300, 300);
							img_cat_description.GetComponent<RectTransform> ().anchoredPosition = new Vector2 (0, -230);
     						text_description.fontSize = 28;
							}

						text_name.text = "Brown bear";	
						text_description.text = "Big Bear seems awkward, toed. But it is not so. Brown bear - strong and very agile animal. He is able to quickly, almost silent running, climbing trees and even swim well.";
						}


						if (cat_collection == 5) {
						img_cat_description.GetComponent<Image> ().sprite = cat05;
							if (ratio_phone == true) {
							img_cat_description.GetComponent<RectTransform> ().sizeDelta = new Vector2 (500, 500);
							img_cat_description.GetComponent<RectTransform> ().anchoredPosition = new Vector2 (0, -350);
							text_description.fontSize = 32;
							} else {
							img_cat_description.GetComponent<RectTransform> ().sizeDelta = new Vector2 (300, 300);
							img_cat_description.GetComponent<RectTransform> ().anchoredPosition = new Vector2 (0, -230);
							text_description.fontSize = 28;
							}

						text_name.text = "Ferocious wolf";	
						text_description.text = "Wolf looks like a big dog, but differs from it in that it is the enemy of man. Wolves hunt in a pack and attack the weakened animals and livestock. After a hearty dinner, likes howling at the moon.";
						}		


						if (cat_collection == 6) {
						img_cat_description.GetComponent<Image> ().sprite = cat06;
							if (ratio_phone == true) {
							img_cat_description.GetComponent<RectTransform> ().sizeDelta = new Vector2 (500, 500);
							img_cat_description.GetComponent<RectTransform> ().anchoredPosition = new Vector2 (0, -350);
							text_description.fontSize = 32;
							} else {
							img_cat_description.GetComponent<RectTransform> ().sizeDelta = new Vector2 (300, 300);
							img_cat_description.GetComponent<RectTransform> ().anchoredPosition = new Vector2 (0, -230);
							text_description.fontSize = 28;
							}	


						text_name.text = "Raccoon";	
						text_description.text = "Raccoons terribly curious and willing to miss his long clawed fingers anything. Before we proceed to the meal, raccoons wash their prey in the water, for which he received the nickname - rinser.";
						}	


						if (cat_collection == 7) {
						img_cat_description.GetComponent<Image> ().sprite = cat07;
							if (ratio_phone == true) {
							img_cat_description.GetComponent<RectTransform> ().sizeDelta = new Vector2 (500, 500);
							img_cat_description.GetComponent<RectTransform> ().anchoredPosition = new Vector2 (0, -350);
							text_description.fontSize = 32;
							} else {
							img_cat_description.GetComponent<RectTransform> ().sizeDelta = new Vector2 (300, 300);
							img_cat_description.GetComponent<RectTransform> ().anchoredPosition = new Vector2 (0, -230);
							text_description.fontSize = 28;
							}	



						text_name.text = "Frog";	
						text_description.text = "The little green beast with protruding eyes. Oppositely croaks and knows good jump. He lives in ponds and marshes. When it becomes a toad grows - even more vile creature.";
						}	


						if (cat_collection == 8) {
						img_cat_description.GetComponent<Image> ().sprite = cat08;
							if (ratio_phone == true) {
							img_cat_description.GetComponent<RectTransform> ().sizeDelta = new Vector2 (500, 500);
							img_cat_description.GetComponent<RectTransform> ().anchoredPosition = new Vector2 (0, -350);
							text_description.fontSize = 32;
							} else {
							img_cat_description.GetComponent<RectTransform> ().sizeDelta = new Vector2 (300, 300);
							img_cat_description.GetComponent<RectTransform> ().anchoredPosition = new Vector2 (0, -230);
							text_description.fontSize = 28;
							}	



						text_name.text = "Squirrel";	
						text_description.text = "Of all the rodent squirrel, perhaps, the most high-spirited, restless little animal. It feeds on nuts, seeds, berries and mushrooms. By the winter of squirrel begin to store food and to warm their homes.";
						}	


						if (cat_collection == 9) {
						img_cat_description.GetComponent<Image> ().sprite = cat09;
							if (ratio_phone == true) {
							img_cat_description.GetComponent<RectTransform> ().sizeDelta = new Vector2 (500, 500);
							img_cat_description.GetComponent<RectTransform> ().anchoredPosition = new Vector2 (0, -350);
							text_description.fontSize = 32;
							} else {
							img_cat_description.GetComponent<RectTransform> ().sizeDelta = new Vector2 (300, 300);
							img_cat_description.GetComponent<RectTransform> ().anchoredPosition = new Vector2 (0, -230);
							text_description.fontSize = 28;
							}	


						text_name.text = "Leopard";	
						text_description.text = "Leopard - the embodiment of flexibility, grace and stealth. Due to the yellow spotted skin of an animal perfectly merges with the grass. Conducts nocturnal. Hunting and lives alone. No one knows how quietly and cleverly creep to the victim, as does a leopard.";
						}	


						if (cat_collection == 10) {
						img_cat_description.GetComponent<Image> ().sprite = cat10;
							if (ratio_phone == true) {
							img_cat_description.GetComponent<RectTransform> ().sizeDelta = new Vector2 (500, 500);
							img_cat_description.GetComponent<RectTransform> ().anchoredPosition = new Vector2 (0, -350);
							text_description.fontSize = 32;
							} else {
							img_cat_description.GetComponent<RectTransform> ().sizeDelta = new Vector2 (300, 300);
							img_cat_description.GetComponent<RectTransform> ().anchoredPosition = new Vector2 (0, -230);
							text_description.fontSize = 28;
							}	



						text_name.text = "Beaver";	
						text_description.text = "The beaver has long been respected as a skilled engineer four-legged, the woodcutter and the creator of dams. Excellent swim through webbed paws and a large tail. The cold beaver save a thick layer of fat and thick fur.";
						}	


						if (cat_collection == 11) {
						img_cat_description.GetComponent<Image> ().sprite = cat11;
							if (ratio_phone == true) {
							img_cat_description.GetComponent<RectTransform> ().sizeDelta = new Vector2 (500, 500);
							img_cat_description.GetComponent<RectTransform> ().anchoredPosition = new Vector2 (0, -350);
							text_description.fontSize = 32;
							} else {
							img_cat_description.GetComponent<RectTransform> ().sizeDelta = new Vector2 (300, 300);
							img_cat_description.GetComponent<RectTransform> ().anchoredPosition = new Vector2 (0, -230);
							text_description.fontSize = 28;
							}	


						text_name.text = "Hedgehog";	
						text_description.text = "Gingerbread Man - scratchy side. Who is it? That's right, the hedgehog. He's on the back of a lot spiny, sharp needles. Why so prickly hedgehog coat? They protected it from enemies. In case of danger, rolled into a ball: there are few who want to prick the nose or paw.";
						}	


						if (cat_collection == 12) {
						img_cat_description.GetComponent<Image> ().sprite = cat12;
							if (ratio_phone == true) {
							img_cat_description.GetComponent<RectTransform> ().sizeDelta = new Vector2 (500, 500);
							img_cat_description.GetComponent<RectTransform> ().anchoredPosition = new Vector2 (0, -350);
							text_description.fontSize = 32;
							} else {
							img_cat_description.GetComponent<RectTransform> ().sizeDelta = new Vector2 (300, 300);
							img_cat_description.GetComponent<RectTransform> ().anchoredPosition = new Vector2 (0, -230);
							text_description.fontSize = 28;
							}	


						text_name.text = "Boar";	
						text_description.text = "He lives in mixed and deciduous forests, along the banks of forest lakes and rivers. Wild boars are kept in herds, sometimes consisting of several dozen animals. They are active mostly at night and sleep during the day under the protection of trees or bushes, and of tall";
						}	


					} else {
					// Grid mode shows one center panel, picked by ratio_phone. The other panel is
					// switched off so that a change of screen shape swaps them.
					panel_description.SetActive (false);


						if (ratio_phone == true) {
						panel_center_iphone.SetActive (true);
	                    panel_center_ipad.SetActive (false);


						// Only the presence of the key matters, not its stored value. The keys use
						// two-digit numbers, from "cat_save_01" to "cat_save_12", matching the
						// animal numbers.
						if (PlayerPrefs.HasKey ("cat_save_01")) {
						button_cat1_ph.SetActive (true);
						no_cat1_ph.SetActive (false);
						} else {
						button_cat1_ph.SetActive (false);
						no_cat1_ph.SetActive (true);
						}


						if (PlayerPrefs.HasKey ("cat_save_02")) {
						button_cat2_ph.SetActive (true);
						no_cat2_ph.SetActive (false);
						} else {
						button_cat2_ph.SetActive (false);
						no_cat2_ph.SetActive (true);
						}	


						if (PlayerPrefs.HasKey ("cat_save_03")) {
						button_cat3_ph.SetActive (true);
						no_cat3_ph.SetActive (false);
						} else {
						button_cat3_ph.SetActive (false);
						no_cat3_ph.SetActive (true);
						}


						if (PlayerPrefs.HasKey ("cat_save_04")) {
						button_cat4_ph.SetActive (true);
						no_cat4_ph.SetActive (false);
						} else {
						button_cat4_ph.SetActive (false);
						no_cat4_ph.SetActive (true);
						}	


						if (PlayerPrefs.HasKey ("cat_save_05")) {
						button_cat5_ph.SetActive (true);
						no_cat5_ph.SetActive (false);
						} else {
						button_cat5_ph.SetActive (false);
						no_cat5_ph.SetActive (true);
						}


						if (PlayerPrefs.HasKey ("cat_save_06")) {
						button_cat6_ph.SetActive (true);
						no_cat6_ph.SetActive (false);
						} else {
						button_cat6_ph.SetActive (false);
						no_cat6_ph.SetActive (true);
						}	


						if (PlayerPrefs.HasKey ("cat_save_07")) {
						button_cat7_ph.SetActive (true);
						no_cat7_ph.SetActive (false);
						} else {
						button_cat7_ph.SetActive (false);
						no_cat7_ph.SetActive (true);
						}


						if (PlayerPrefs.HasKey ("cat_save_08")) {
						button_cat8_ph.SetActive (true);
						no_cat8_ph.SetActive (false);
						} else {
						button_cat8_ph.SetActive (false);
						no_cat8_ph.SetActive (true);
						}	


						if (PlayerPrefs.HasKey ("cat_save_09")) {
						button_cat9_ph.SetActive (true);
						no_cat9_ph.SetActive (false);
						} else {
						button_cat9_ph.SetActive (false);
						no_cat9_ph.SetActive (true);
						}


						if (PlayerPrefs.HasKey ("cat_save_10")) {
						button_cat10_ph.SetActive (true);
						no_cat10_ph.SetActive (false);
						} else {
						button_cat10_ph.SetActive (false);
						no_cat10_ph.SetActive (true);
						}	


						if (PlayerPrefs.HasKey ("cat_save_11")) {
						button_cat11_ph.SetActive (true);
						no_cat11_ph.SetActive (false);
						} else {
						button_cat11_ph.SetActive (false);
						no_cat11_ph.SetActive (true);
						}


						if (PlayerPrefs.HasKey ("cat_save_12")) {
						button_cat12_ph.SetActive (true);
						no_cat12_ph.SetActive (false);
						} else {
						button_cat12_ph.SetActive (false);
						no_cat12_ph.SetActive (true);
						}	


						}



						// Tablet grid, with the same key checks as the phone grid but driving the
						// _pad objects.
						if (ratio_phone == false) {
						panel_center_ipad.SetActive (true);
						panel_center_iphone.SetActive (false);

						if (PlayerPrefs.HasKey ("cat_save_01")) {
						button_cat1_pad.SetActive (true);
						no_cat1_pad.SetActive (false);
						} else {
						button_cat1_pad.SetActive (false);
						no_cat1_pad.SetActive (true);
						}


						if (PlayerPrefs.HasKey ("cat_save_02")) {
						button_cat2_pad.SetActive (true);
						no_cat2_pad.SetActive (false);
						} else {
						button_cat2_pad.SetActive (false);
						no_cat2_pad.SetActive (true);
						}	


						if (PlayerPrefs.HasKey ("cat_save_03")) {
						button_cat3_pad.SetActive (true);
						no_cat3_pad.SetActive (false);
						} else {
						button_cat3_pad.SetActive (false);
						no_cat3_pad.SetActive (true);
						}


						if (PlayerPrefs.HasKey ("cat_save_04")) {
						button_cat4_pad.SetActive (true);
						no_cat4_pad.SetActive (false);
						} else {
						button_cat4_pad.SetActive (false);
						no_cat4_pad.SetActive (true);
						}	


						if (PlayerPrefs.HasKey ("cat_save_05")) {
						button_cat5_pad.SetActive (true);
						no_cat5_pad.SetActive (false);
						} else {
						button_cat5_pad.SetActive (false);
						no_cat5_pad.SetActive (true);
						}


						if (PlayerPrefs.HasKey ("cat_save_06")) {
						button_cat6_pad.SetActive (true);
						no_cat6_pad.SetActive (false);
						} else {
						button_cat6_pad.SetActive (false);
						no_cat6_pad.SetActive (true);
						}	


						if (PlayerPrefs.HasKey ("cat_save_07")) {
						button_cat7_pad.SetActive (true);
						no_cat7_pad.SetActive (false);
						} else {
						button_cat7_pad.SetActive (false);
						no_cat7_pad.SetActive (true);
						}


						if (PlayerPrefs.HasKey ("cat_save_08")) {
						button_cat8_pad.SetActive (true);
						no_cat8_pad.SetActive (false);
						} else {
						button_cat8_pad.SetActive (false);
						no_cat8_pad.SetActive (true);
						}	


						if (PlayerPrefs.HasKey ("cat_save_09")) {
						button_cat9_pad.SetActive (true);
						no_cat9_pad.SetActive (false);
						} else {
						button_cat9_pad.SetActive (false);
						no_cat9_pad.SetActive (true);
						}


						if (PlayerPrefs.HasKey ("cat_save_10")) {
						button_cat10_pad.SetActive (true);
						no_cat10_pad.SetActive (false);
						} else {
						button_cat10_pad.SetActive (false);
						no_cat10_pad.SetActive (true);
						}	


						if (PlayerPrefs.HasKey ("cat_save_11")) {
						button_cat11_pad.SetActive (true);
						no_cat11_pad.SetActive (false);
						} else {
						button_cat11_pad.SetActive (false);
						no_cat11_pad.SetActive (true);
						}


						if (PlayerPrefs.HasKey ("cat_save_12")) {
						button_cat12_pad.SetActive (true);
						no_cat12_pad.SetActive (false);
						} else {
						button_cat12_pad.SetActive (false);
						no_cat12_pad.SetActive (true);
						}	


						}
						}
				}
			}


			// This check runs outside the menu branch, so the rating panel pauses the game even
			// when the menu UI was skipped this frame.
			if (rate_gp == true) {
				Time.timeScale = 0;
				panel_please_rate.SetActive (true);
		    }


    }

	/// <summary>
	/// Opens the collection menu, which Update draws on its next frame, and may schedule the rating
	/// prompt. When all four flags are set together, the press is ignored.
	/// </summary>
	public void button_menu()
	{
	if (intro.start_intro == true && ball_script.button_ball_press == true && menu_collection == true && ball_script.caught_cat == true) {   

	} else {
		menu_collection = true;
		gameObject.GetComponent<AudioSource> ().clip = click;
		gameObject.GetComponent<AudioSource> ().Play ();


	// Once the "rate_gp" key exists, which happens after either rating button, the prompt never
	// appears again and the counter stops growing.
	if (PlayerPrefs.HasKey ("rate_gp")) {
		rate_gp = false;
	} else {
		// rate_roll is 0..3, which gives a 1-in-4 chance on each menu opening once the count
		// reaches 3.
		int rate_roll = Random.Range (0, 4);
		// The counter is saved before the roll, so early openings still count. Example: on the
		// third opening, a roll of 3 raises rate_gp. On the first two openings, a roll of 3 does
		// nothing.
		rate_newgame = rate_newgame + 1;
		PlayerPrefs.SetFloat ("rate_newgame", rate_newgame);
		if (rate_roll == 3 && rate_newgame >= 3) {
		rate_gp = true;
		} else {
		rate_gp = false;
		}

	}
	}	
	}

	/// <summary>
	/// Resets timeScale to 1, although Update pauses again on its next frame if the collection menu
	/// is still open. It also opens an external store link and records the "rate_gp" key so the
	/// prompt is not shown again.
	/// </summary>
	public void button_rate_yes()
	{	
	Time.timeScale = 1;
	Application.OpenURL("market://details?id=com.example.pocket_animals_go");
    PlayerPrefs.SetFloat ("rate_gp", 1);
	gameObject.GetComponent<AudioSource>().clip=click;
	gameObject.GetComponent<AudioSource>().Play();
	panel_please_rate.SetActive (false);
    rate_gp = false;
	}


	/// <summary>
	/// The same as button_rate_yes but without opening the link; declining also stops further
	/// prompts.
	/// </summary>
	public void button_rate_no()
	{	
	Time.timeScale = 1;
    PlayerPrefs.SetFloat ("rate_gp", 1);
	gameObject.GetComponent<AudioSource>().clip=click;
	gameObject.GetComponent<AudioSource>().Play();
	panel_please_rate.SetActive (false);
    rate_gp = false;
	}


		/// <summary>
		/// Plays the click and raises the static reclam_controller.reclam_video_on flag; nothing
		/// else happens here.
		/// </summary>
		public void button_video_ads()
	{	gameObject.GetComponent<AudioSource>().clip=click;
	gameObject.GetComponent<AudioSource>().Play();

	reclam_controller.reclam_video_on = true;

	}


		/// <summary>
		/// Plays the click and opens the privacy policy link.
		/// </summary>
		public void button_private_policy()
	{	
	gameObject.GetComponent<AudioSource>().clip=click;
	gameObject.GetComponent<AudioSource>().Play();
	Application.OpenURL ("https://policy.example/pocket_animals_go/privacy");
	}


	/// <summary>
	/// Closes the menu and resumes time. Clearing collection_cat here means the next opening starts
	/// on the grid, not on the last description. Unlike the animal buttons, it raises reclam_on on
	/// every press.
	/// </summary>
	public void button_back()
	{	
		Time.timeScale = 1;
		gameObject.GetComponent<AudioSource>().clip=click;
		gameObject.GetComponent<AudioSource>().Play();
		button_menu_off.SetActive (true);
		panel_menu_collection.SetActive(false);
		collection_cat = false;
		menu_collection = false;
	reclam_controller.reclam_on = true;
	}


	/// <summary>
	/// Selects animal 1 for the description view. ad_roll is 1..3, so an ad is requested 1 time in
	/// 3. The other button_catN handlers differ only in the index.
	/// </summary>
	public void button_cat1()
	{	
		cat_collection = 1;
		gameObject.GetComponent<AudioSource>().clip=click;
		gameObject.GetComponent<AudioSource>().Play();
		
    ad_roll = Random.Range (1, 4);
		
	if (ad_roll == 2) {

	reclam_controller.reclam_on = true;
	}
		// Set last. The next Update then switches from the grid to the description panel and reads
		// the cat_collection assigned above.
		collection_cat = true;
	}

	public void button_cat2()
	{	
		cat_collection = 2;
		gameObject.GetComponent<AudioSource>().clip=click;
		gameObject.GetComponent<AudioSource>().Play();
		
    ad_roll = Random.Range (1, 4);
		
	if (ad_roll == 2) {
		
	reclam_controller.reclam_on = true;
	}	
	collection_cat = true;
	}

	public void button_cat3()
	{	
		cat_collection = 3;
		gameObject.GetComponent<AudioSource>().clip=click;
		gameObject.GetComponent<AudioSource>().Play();
		
    ad_roll = Random.Range (1, 4);
		
	if (ad_roll == 2) {
		
	reclam_controller.reclam_on = true;
	}
	collection_cat = true;
	}

	public void button_cat4()
	{	
		cat_collection = 4;
		gameObject.GetComponent<AudioSource>().clip=click;
		gameObject.GetComponent<AudioSource>().Play();
		
    ad_roll = Random.Range (1, 4);
		
	if (ad_roll == 2) {
		
	reclam_controller.reclam_on = true;
	}
	collection_cat = true;
	}

	public void button_cat5()
	{	
		cat_collection = 5;
		gameObject.GetComponent<AudioSource>().clip=click;
		gameObject.GetComponent<AudioSource>().Play();
		
    ad_roll = Random.Range (1, 4);
		
	if (ad_roll == 2) {
		
	reclam_controller.reclam_on = true;
	}
	collection_cat = true;
	}

	public void button_cat6()
	{	
		cat_collection = 6;
		gameObject.GetComponent<AudioSource>().clip=click;
		gameObject.GetComponent<AudioSource>().Play();
		
    ad_roll = Random.Range (1, 4);
		
	if (ad_roll == 2) {
		
	reclam_controller.reclam_on = true;
	}
	collection_cat = true;
	}

	public void button_cat7()
	{	
		cat_collection = 7;
		gameObject.GetComponent<AudioSource>().clip=click;
		gameObject.GetComponent<AudioSource>().Play();
		
    ad_roll = Random.Range (1, 4);
		
	if (ad_roll == 2) {
		
	reclam_controller.reclam_on = true;
	}
	collection_cat = true;
	}

	public void button_cat8()
	{	
		cat_collection = 8;
		gameObject.GetComponent<AudioSource>().clip=click;
		gameObject.GetComponent<AudioSource>().Play();
		
    ad_roll = Random.Range (1, 4);
		
	if (ad_roll == 2) {
		
	reclam_controller.reclam_on = true;
	}
	collection_cat = true;
	}

	public void button_cat9()
	{	
		cat_collection = 9;
		gameObject.GetComponent<AudioSource>().clip=click;
		gameObject.GetComponent<AudioSource>().Play();
		
    ad_roll = Random.Range (1, 4);
		
	if (ad_roll == 2) {
		
	reclam_controller.reclam_on = true;
	}
	collection_cat = true;
	}

	public void button_cat10()
	{	
		cat_collection = 10;
		gameObject.GetComponent<AudioSource>().clip=click;
		gameObject.GetComponent<AudioSource>().Play();
		
    ad_roll = Random.Range (1, 4);
		
	if (ad_roll == 2) {
		
	reclam_controller.reclam_on = true;
	}
	collection_cat = true;
	}

	public void button_cat11()
	{	
		cat_collection = 11;
		gameObject.GetComponent<AudioSource>().clip=click;
		gameObject.GetComponent<AudioSource>().Play();
		
    ad_roll = Random.Range (1, 4);
		
	if (ad_roll == 2) {
		
	reclam_controller.reclam_on = true;
	}
	collection_cat = true;
	}

	public void button_cat12()
	{	
		cat_collection = 12;
		gameObject.GetComponent<AudioSource>().clip=click;
		gameObject.GetComponent<AudioSource>().Play();
		
    ad_roll = Random.Range (1, 4);
		
	if (ad_roll == 2) {
		
	reclam_controller.reclam_on = true;
	}
	collection_cat = true;
	}


	/// <summary>
	/// Returns from a description to the grid by clearing collection_cat. menu_collection stays
	/// true, so the menu remains open and paused. It uses the same 1-in-3 ad roll as the animal
	/// buttons.
	/// </summary>
	public void button_description_close()
	{	
		gameObject.GetComponent<AudioSource>().clip=click;
		gameObject.GetComponent<AudioSource>().Play();
		
    ad_roll = Random.Range (1, 4);
		
	if (ad_roll == 2) {
		
	reclam_controller.reclam_on = true;
	}
			
      collection_cat = false;
	}



}
