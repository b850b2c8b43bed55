/*
 * Runs the catching ball. While no creature is active, it tests whether the gyro view falls inside
 * a window around the rotation of the object tagged "cats", moves a radar marker, spins the ball
 * and shows the matching ball button. Pressing the active button starts a 3.5 s hold that looking
 * away cancels. When the hold runs out, it sets cat_script.mydeath and starts a 1.5 s wait, after
 * which one ball is spent, giroscope.cat_active is set and caught_cat is raised. While caught_cat
 * holds, time is frozen and the description panel is filled from the PlayerPrefs key "cat_find"
 * until button_ok records the creature. State is shared through statics on this class and on
 * giroscope, intro, cat_script and reclam_controller.
 */
using UnityEngine;
using UnityEngine.UI;

public class ball_script : MonoBehaviour {

    /// <summary>
    /// Ball turn rate in degrees per second: 30 while idle, 350 during a press and 50 after a
    /// catch.
    /// </summary>
    private float spin_speed;
    /// <summary>
    /// Accumulated Y angle, written as the ball's world rotation each frame the search branch runs;
    /// it is never wrapped back to 0–360.
    /// </summary>
    private float rotate_y;

    /// <summary>
    /// Seconds the target must stay in view after a press; counts down from 3.5, and only while
    /// see_on_cat is true.
    /// </summary>
    private float timetodeath;
    /// <summary>
    /// Counts down only while timewait is set, which starts when the hold expires, so a catch
    /// completes about 5 s after the press (3.5 + 1.5).
    /// </summary>
    private float timetowait;

    public GameObject maincamera;
    public GameObject currect_cat;
    public GameObject ray_effect;
    public GameObject targetpoint_on_radar;
    public GameObject button_menu;
    public GameObject button_ball_deactive;
    public GameObject button_ball_active;
    /// <summary>
    /// Rewritten every frame by the search branch: true inside the target window, or always when
    /// there is no gyro support.
    /// </summary>
    public bool see_on_cat = false;
    public GameObject panel_cat_description;
    public GameObject image_cat;
    public Text text_cat_name;
    public Text text_cat_description;
    public Text text_check_collection;

    /// <summary>
    /// Creature index read from "cat_find" and compared against 1–12; it stays 0 if that key was
    /// never saved, and then no panel branch matches.
    /// </summary>
    private float cat_number;

    /// <summary>
    /// Sprites for creatures 1 to 12, picked by cat_number when the panel is filled.
    /// </summary>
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

    public AudioClip boost;
    public AudioClip error;
    public AudioClip click;

    /// <summary>
    /// Static, so other classes can read it and it keeps its value across scene loads; Start resets
    /// it for that reason.
    /// </summary>
    public static bool button_ball_press = false;
    /// <summary>
    /// Set once the hold has run out; it gates the timetowait countdown.
    /// </summary>
    private bool timewait = false;

    /// <summary>
    /// Raised when a catch completes. While it is true, Update freezes time and refreshes the panel
    /// every frame until button_ok clears it.
    /// </summary>
    public static bool caught_cat = false;

    /// <summary>
    /// Throttles audio stops: it counts down to just below zero and is raised by 2 s after each
    /// stop.
    /// </summary>
    private float time_out_nosound = 0.0f;
    /// <summary>
    /// Requests an audio stop. The idle branch sets it every frame; a press or the stop itself
    /// clears it.
    /// </summary>
    private bool time_pause_sound = false;

	/// <summary>
	/// Resets the shared statics and hides the ray, radar marker, panel and both ball buttons,
	/// leaving Update to decide which button appears.
	/// </summary>
	void Start () {
        spin_speed = 30.0f;
        time_out_nosound = 0.0f;
        button_ball_press = false;
        caught_cat = false;
        ray_effect.active = false;
        targetpoint_on_radar.SetActive(false);
        panel_cat_description.SetActive(false);
        button_ball_deactive.SetActive(false);
        button_ball_active.SetActive(false);
    }
	
	void Update () {

        // Decrements only while non-negative, so it settles just below zero instead of running
        // down without limit.
        if (time_out_nosound >= 0.0f) time_out_nosound -= Time.deltaTime;

	    // Because the idle branch requests a stop every frame, the first request stops the source
	    // at once. Each stop then adds 2 s, so later stops come at most about once every 2 s, and
	    // a clip can play until the next one.
	    if (time_pause_sound == true && time_out_nosound <= 0.1f)
        {
            time_out_nosound += 2.0f;
            GetComponent<AudioSource>().Stop();
            time_pause_sound = false;
        }

        // The hold countdown runs only while the target stays in the window. Looking away cancels
        // the press and the wait, and the idle branch then rearms both timers.
        if (button_ball_press == true)
        {
            // see_on_cat still holds the previous frame's result here, because the window test
            // runs later in Update.
            if(see_on_cat == true)
                timetodeath -= Time.deltaTime;
            else
            {
                button_ball_press = false;
                timewait = false;
            }
        }

        // timewait is only set when the hold expires, so the two countdowns run one after the
        // other.
        if (timewait == true) timetowait -= Time.deltaTime;

        // Runs on every frame of the wait and sets mydeath and hides the radar and ray again each
        // time; cat_script objects destroy themselves when they see the flag.
        if (timetodeath <= 0 && button_ball_press == true)
        {
            cat_script.mydeath = true;
            targetpoint_on_radar.SetActive(false);
            ray_effect.active = false;
            timewait = true;
        }

        // Reached about 1.5 s after the hold expires. If the view leaves the window during that
        // wait, the press is cleared first, this block never runs and no ball is spent.
        if (timetodeath <= 0 && timetowait <= 0 && button_ball_press == true && timewait == true)
        {
            // Each completed catch uses up one ball, and the count is saved then.
            giroscope.poketball--;
            PlayerPrefs.SetFloat("poketballs", giroscope.poketball);
            // From the next frame Update takes the cat_active branch, which skips the search, spin
            // and button logic below.
            giroscope.cat_active = true;
            spin_speed = 50.0f;
            // Only the local rotation is reset. rotate_y keeps its value, so the spin resumes from
            // the old angle once the search branch runs again.
            transform.localRotation = Quaternion.Euler(0f, 0f, 0f);
            button_ball_press = false;
            timewait = false;
            caught_cat = true;
        }

        // During the intro both ball buttons are hidden, and the cat_active branch below checks
        // start_intro so that it does not show one.
        if (intro.start_intro == true)
        {
            button_ball_deactive.SetActive(false);
            button_ball_active.SetActive(false);
        }

        if (giroscope.cat_active == true)
        {
            // The outer test is repeated here. The inactive button appears only when the
            // collection menu is closed, no catch is pending and the intro is over.
            if (giroscope.cat_active == true && giroscope.menu_collection == false && caught_cat == false && intro.start_intro == false)
            {
                button_ball_deactive.SetActive(true);
                button_ball_active.SetActive(false);
            }
        }
        else
        {
            //Поиск кошки----------------------------------------------

            if (camera_view1.gyro_support == true)
            {
                // Looked up by tag every frame. The target's rotation, not its position, defines
                // where the player must look.
                currect_cat = GameObject.FindGameObjectWithTag("cats");
                Vector3 eulerAngles = currect_cat.transform.rotation.eulerAngles;
                float xangle = eulerAngles.x;
                float yangle = eulerAngles.y;
                // The window is rotY within 8 degrees of the target's yaw, rotX from 3 to 25
                // degrees above its pitch, and a target pitch of at most 60. For example, yaw 100
                // and pitch 10 give rotY 92–108 and rotX 13–35. Unity reports Euler angles in
                // 0–360, so a slightly negative pitch reads as about 350 and fails the 60 limit.
                if (giroscope.rotY <= (yangle + 8) && giroscope.rotY >= (yangle - 8) &&
                    giroscope.rotX <= (xangle + 25) && giroscope.rotX >= (xangle + 3) && xangle <= 60)
                {
                    see_on_cat = true;
                }
                else
                {
                    see_on_cat = false;
                }

                //Индикация кошки на карте локатора
                targetpoint_on_radar.SetActive(true);
                // The marker yaw is the negated gap between view yaw and target yaw. For example,
                // rotY 110 against a target yaw of 100 turns it to -10 degrees, and 0 means dead
                // ahead.
                targetpoint_on_radar.transform.localRotation = Quaternion.Euler(90, (giroscope.rotY - yangle) * -1.0f, 0);
            }
            else
            {
                // Without gyro support the target always counts as in view, and the marker points
                // straight ahead.
                see_on_cat = true;
                targetpoint_on_radar.SetActive(true);
                targetpoint_on_radar.transform.localRotation = Quaternion.Euler(90, 0, 0);
            }

            // Uses the current spin_speed, so the ball turns at 350°/s during a press and 30°/s
            // when idle.
            rotate_y += spin_speed * Time.deltaTime;
            transform.rotation = Quaternion.Euler(0f, rotate_y, 0f);

            //Обработка нажатия на шар-------------------------------------

            if (button_ball_press == true)
            {
                // Both buttons stay hidden for the whole press, so a second press cannot start
                // until this one ends or is cancelled.
                button_ball_deactive.SetActive(false);
                button_ball_active.SetActive(false);
            }
            else
            {
                // Only the in-view case with the collection menu closed offers the active button;
                // every other case falls through to the idle reset below.
                if (see_on_cat == true && giroscope.menu_collection == false)
                {
                    button_ball_deactive.SetActive(false);
                    button_ball_active.SetActive(true);
                }
                else
                {
                    // This idle reset runs every frame the target is out of view or the menu is
                    // open. It restores the menu button, stops the ray and slows the spin, rearms
                    // both timers and requests an audio stop.
                    button_menu.SetActive(true);
                    ray_effect.active = false;
                    spin_speed = 30.0f;
                    timetodeath = 3.50f;
                    timetowait = 1.50f;

                    time_pause_sound = true;
        
                    button_ball_deactive.SetActive(true);
                    button_ball_active.SetActive(false);
                }
            }
        }

        //Активация формы описания кошки после ее поимки
        if (caught_cat == true)
        {
            // A timeScale of zero makes Time.deltaTime zero, so every countdown above halts until
            // button_ok sets it back to 1; Update itself keeps running.
            Time.timeScale = 0f;
            button_menu.SetActive(false);
            panel_cat_description.SetActive(true);

            // Without this key, cat_number keeps its last value (0 at first).
            if (PlayerPrefs.HasKey("cat_find"))
            {
                cat_number = PlayerPrefs.GetFloat("cat_find");
            }

            //Данные о поймоной кошке-----------------------------------------
            if (cat_number == 1)
            {
                image_cat.GetComponent<Image>().sprite = cat01;
                text_cat_name.text = "Fox";
                text_cat_description.text = "Fox - a real beauty. Her warm red coat. Narrow curious snout. Ears and paws her black. But proud of the fox with its tail - a large, fluffy.";
                if (giroscope.ratio_phone == true)
                {
                    image_cat.GetComponent<RectTransform>().sizeDelta = new Vector2(400, 400);
                    text_cat_name.fontSize = 40;
                    text_cat_description.fontSize = 32;
                    text_check_collection.fontSize = 32;
                }
                else
                {
                    image_cat.GetComponent<RectTransform>().sizeDelta = new Vector2(300, 300);
                    text_cat_name.fontSize = 32;
                    text_cat_description.fontSize = 28;
                    text_check_collection.fontSize = 28;
                }
                // The collection text depends only on whether the creature's cat_save key exists.
                // button_ok creates that key, so a creature caught again reads as already in the
                // collection.
                if (PlayerPrefs.HasKey("cat_save_01"))
                {
                    text_check_collection.text = "It is already in the collection";
                }
                else
                {
                    text_check_collection.text = "Add to the collection";
                }
            }
            // Number 2 uses sprite cat02 and key cat_save_02; the layout rules are the same as for
            // number 1.
            if (cat_number == 2)
            {
                image_cat.GetComponent<Image>().sprite = cat02;
                text_cat_name.text = "Rabbit";
                text_cat_description.text = "Small cowardly creature - Rabbit has a lot of enemies in the forest, wanting to eat it. To protect from them, he uses his natural camouflage and a great running speed.";
                if (giroscope.ratio_phone == true)
                {
                    image_cat.GetComponent<RectTransform>().sizeDelta = new Vector2(400, 400);
                    text_cat_name.fontSize = 40;
                    text_cat_description.fontSize = 32;
                    text_check_collection.fontSize = 32;
                }
                else
                {
                    image_cat.GetComponent<RectTransform>().sizeDelta = new Vector2(300, 300);
                    text_cat_name.fontSize = 32;
                    text_cat_description.fontSize = 28;
                    text_check_collection.fontSize = 28;
                }
                if (PlayerPrefs.HasKey("cat_save_02"))
                {
                    text_check_collection.text = "It is already in the collection";
                }
                else
                {
                    text_check_collection.text = "Add to the collection";
                }
            }
            if (cat_number == 3)
            {
                image_cat.GetComponent<Image>().sprite = cat03;
                text_cat_name.text = "Fawn Bambi";
                text_cat_description.text = "Little Bambi spends all day in the fun, running around the lawn and playing with his forest friends. She likes to lick the salt - it seems from her drunk.";
                if (giroscope.ratio_phone == true)
                {
                    image_cat.GetComponent<RectTransform>().sizeDelta = new Vector2(400, 400);
                    text_cat_name.fontSize = 40;
                    text_cat_description.fontSize = 32;
                    text_check_collection.fontSize = 32;
                }
                else
                {
                    image_cat.GetComponent<RectTransform>().sizeDelta = new Vector2(300, 300);
                    text_cat_name.fontSize = 32;
                    text_cat_description.fontSize = 28;
                    text_check_collection.fontSize = 28;
                }
                if (PlayerPrefs.HasKey("cat_save_03"))
                {
                    text_check_collection.text = "It is already in the collection";
                }
                else
                {
                    text_check_collection.text = "Add to the collection";
                }
            }
            if (cat_number == 4)
            {
                image_cat.GetComponent<Image>().sprite = cat04;
                text_cat_name.text = "Brown bear";
                text_cat_description.text = "Big Bear seems awkward, toed. But it is not so. Brown bear - strong and very agile animal. He is able to quickly, almost silent running, climbing trees and even swim well.";
                if (giroscope.ratio_phone == true)
                {
                    image_cat.GetComponent<RectTransform>().sizeDelta = new Vector2(400, 400);
                    text_cat_name.fontSize = 40;
                    text_cat_description.fontSize = 32;
                    text_check_collection.fontSize = 32;
                }
                else
                {
                    image_cat.GetComponent<RectTransform>().sizeDelta = new Vector2(300, 300);
                    text_cat_name.fontSize = 32;
                    text_cat_description.fontSize = 28;
                    text_check_collection.fontSize = 28;
                }
                if (PlayerPrefs.HasKey("cat_save_04"))
                {
                    text_check_collection.text = "It is already in the collection";
                }
                else
                {
                    text_check_collection.text = "Add to the collection";
                }
            }
            if (cat_number == 5)
            {
                image_cat.GetComponent<Image>().sprite = cat05;
                text_cat_name.text = "Ferocious wolf";
                text_cat_description.text = "Wolf looks like a big dog, but differs from it in that it is the enemy of man. Wolves hunt in a pack and attack the weakened animals and livestock. After a hearty dinner, likes howling at the moon.";
                if (giroscope.ratio_phone == true)
                {
                    image_cat.GetComponent<RectTransform>().sizeDelta = new Vector2(400, 400);
                    text_cat_name.fontSize = 40;
                    text_cat_description.fontSize = 32;
                    text_check_collection.fontSize = 32;
                }
                else
                {
                    image_cat.GetComponent<RectTransform>().sizeDelta = new Vector2(300, 300);
                    text_cat_name.fontSize = 32;
                    text_cat_description.fontSize = 28;
                    text_check_collection.fontSize = 28;
                }
                if (PlayerPrefs.HasKey("cat_save_05"))
                {
                    text_check_collection.text = "It is already in the collection";
                }
                else
                {
                    text_check_collection.text = "Add to the collection";
                }
            }
            if (cat_number == 6)
            {
                image_cat.GetComponent<Image>().sprite = cat06;
                text_cat_name.text = "Raccoon";
                text_cat_description.text = "Raccoons terribly curious and willing to miss his long clawed fingers anything. Before we proceed to the meal, raccoons wash their prey in the water, for which he received the nickname - rinser.";
                if (giroscope.ratio_phone == true)
                {
                    image_cat.GetComponent<RectTransform>().sizeDelta = new Vector2(400, 400);
                    text_cat_name.fontSize = 40;
                    text_cat_description.fontSize = 32;
                    text_check_collection.fontSize = 32;
                }
                else
                {
                    image_cat.GetComponent<RectTransform>().sizeDelta = new Vector2(300, 300);
                    text_cat_name.fontSize = 32;
                    text_cat_description.fontSize = 28;
                    text_check_collection.fontSize = 28;
                }
                if (PlayerPrefs.HasKey("cat_save_06"))
                {
                    text_check_collection.text = "It is already in the collection";
                }
                else
                {
                    text_check_collection.text = "Add to the collection";
                }
            }
            // Number 7 uses sprite cat07 and key cat_save_07.
            if (cat_number == 7)
            {
                image_cat.GetComponent<Image>().sprite = cat07;
                text_cat_name.text = "Frog";
                text_cat_description.text = "The little green beast with protruding eyes. Oppositely croaks and knows good jump. He lives in ponds and marshes. When it becomes a toad grows - even more vile creature.";
                if (giroscope.ratio_phone == true)
                {
                    image_cat.GetComponent<RectTransform>().sizeDelta = new Vector2(400, 400);
                    text_cat_name.fontSize = 40;
                    text_cat_description.fontSize = 32;
                    text_check_collection.fontSize = 32;
                }
                else
                {
                    image_cat.GetComponent<RectTransform>().sizeDelta = new Vector2(300, 300);
                    text_cat_name.fontSize = 32;
                    text_cat_description.fontSize = 28;
                    text_check_collection.fontSize = 28;
                }
                if (PlayerPrefs.HasKey("cat_save_07"))
                {
                    text_check_collection.text = "It is already in the collection";
                }
                else
                {
                    text_check_collection.text = "Add to the collection";
                }
            }
            if (cat_number == 8)
            {
                image_cat.GetComponent<Image>().sprite = cat08;
                text_cat_name.text = "Squirrel";
                text_cat_description.text = "Of all the rodent squirrel, perhaps, the most high-spirited, restless little animal. It feeds on nuts, seeds, berries and mushrooms. By the winter of squirrel begin to store food and to warm their homes.";
                if (giroscope.ratio_phone == true)
                {
                    image_cat.GetComponent<RectTransform>().sizeDelta = new Vector2(400, 400);
                    text_cat_name.fontSize = 40;
                    text_cat_description.fontSize = 32;
                    text_check_collection.fontSize = 32;
                }
                else
                {
                    image_cat.GetComponent<RectTransform>().sizeDelta = new Vector2(300, 300);
                    text_cat_name.fontSize = 32;
                    text_cat_description.fontSize = 28;
                    text_check_collection.fontSize = 28;
                }
                if (PlayerPrefs.HasKey("cat_save_08"))
                {
                    text_check_collection.text = "It is already in the collection";
                }
                else
                {
                    text_check_collection.text = "Add to the collection";
                }
            }
            if (cat_number == 9)
            {
                image_cat.GetComponent<Image>().sprite = cat09;
                text_cat_name.text = "Leopard";
                text_cat_description.text = "Leopard - the embodiment of flexibility, grace and stealth. Due to the yellow spotted skin of an animal perfectly merges with the grass. Conducts nocturnal. Hunting and lives alone. No one knows how quietly and cleverly creep to the victim, as does a leopard.";
                if (giroscope.ratio_phone == true)
                {
                    image_cat.GetComponent<RectTransform>().sizeDelta = new Vector2(400, 400);
                    text_cat_name.fontSize = 40;
                    text_cat_description.fontSize = 32;
                    text_check_collection.fontSize = 32;
                }
                else
                {
                    image_cat.GetComponent<RectTransform>().sizeDelta = new Vector2(300, 300);
                    text_cat_name.fontSize = 32;
                    text_cat_description.fontSize = 28;
                    text_check_collection.fontSize = 28;
                }
                if (PlayerPrefs.HasKey("cat_save_09"))
                {
                    text_check_collection.text = "It is already in the collection";
                }
                else
                {
                    text_check_collection.text = "Add to the collection";
                }
            }
            if (cat_number == 10)
            {
                image_cat.GetComponent<Image>().sprite = cat10;
                text_cat_name.text = "Beaver";
                text_cat_description.text = "The beaver has long been respected as a skilled engineer four-legged, the woodcutter and the creator of dams. Excellent swim through webbed paws and a large tail. The cold beaver save a thick layer of fat and thick fur.";
                if (giroscope.ratio_phone == true)
                {
                    image_cat.GetComponent<RectTransform>().sizeDelta = new Vector2(400, 400);
                    text_cat_name.fontSize = 40;
                    text_cat_description.fontSize = 32;
                    text_check_collection.fontSize = 32;
                }
                else
                {
                    image_cat.GetComponent<RectTransform>().sizeDelta = new Vector2(300, 300);
                    text_cat_name.fontSize = 32;
                    text_cat_description.fontSize = 28;
                    text_check_collection.fontSize = 28;
                }
                if (PlayerPrefs.HasKey("cat_save_10"))
                {
                    text_check_collection.text = "It is already in the collection";
                }
                else
                {
                    text_check_collection.text = "Add to the collection";
                }
            }
            // Number 11 uses sprite cat11 and key cat_save_11.
            if (cat_number == 11)
            {
                image_cat.GetComponent<Image>().sprite = cat11;
                text_cat_name.text = "Hedgehog";
                text_cat_description.text = "Gingerbread Man - scratchy side. Who is it? That's right, the hedgehog. He's on the back of a lot spiny, sharp needles. Why so prickly hedgehog coat? They protected it from enemies. In case of danger, rolled into a ball: there are few who want to prick the nose or paw.";
                if (giroscope.ratio_phone == true)
                {
                    image_cat.GetComponent<RectTransform>().sizeDelta = new Vector2(400, 400);
                    text_cat_name.fontSize = 40;
                    text_cat_description.fontSize = 32;
                    text_check_collection.fontSize = 32;
                }
                else
                {
                    image_cat.GetComponent<RectTransform>().sizeDelta = new Vector2(300, 300);
                    text_cat_name.fontSize = 32;
                    text_cat_description.fontSize = 28;
                    text_check_collection.fontSize = 28;
                }
                if (PlayerPrefs.HasKey("cat_save_11"))
                {
                    text_check_collection.text = "It is already in the collection";
                }
                else
                {
                    text_check_collection.text = "Add to the collection";
                }
            }
            // Number 12 is the last case. Any other value matches no branch and leaves the panel
            // as an earlier catch left it.
            if (cat_number == 12)
            {
                image_cat.GetComponent<Image>().sprite = cat12;
                text_cat_name.text = "Boar";
                text_cat_description.text = "He lives in mixed and deciduous forests, along the banks of forest lakes and rivers. Wild boars are kept in herds, sometimes consisting of several dozen animals. They are active mostly at night and sleep during the day under the protection of trees or bushes, and of tall";
                if (giroscope.ratio_phone == true)
                {
                    image_cat.GetComponent<RectTransform>().sizeDelta = new Vector2(400, 400);
                    text_cat_name.fontSize = 40;
                    text_cat_description.fontSize = 32;
                    text_check_collection.fontSize = 32;
                }
                else
                {
                    image_cat.GetComponent<RectTransform>().sizeDelta = new Vector2(300, 300);
                    text_cat_name.fontSize = 32;
                    text_cat_description.fontSize = 28;
                    text_check_collection.fontSize = 28;
                }
                if (PlayerPrefs.HasKey("cat_save_12"))
                {
                    text_check_collection.text = "It is already in the collection";
                }
                else
                {
                    text_check_collection.text = "Add to the collection";
                }
            }
        }
	}

    //Поимка кошки--------------------------------------------------

    //нажатие кнопки уловителя-----------------------
    public void buttonballnoactive()
    {
        // Plays the error clip and changes no state, so no catch starts. The idle branch's
        // throttled stop may cut the clip short.
        GetComponent<AudioSource>().clip = error;
        GetComponent<AudioSource>().Play();
    }

    public void buttonballactive_()
    {
        // Starts the hold: hides the menu button, shows the ray, speeds up the spin and rearms
        // both timers, so each press gets the full 3.5 + 1.5 s.
        button_menu.SetActive(false);
        ray_effect.active = true;
        spin_speed = 350.0f;
        timetodeath = 3.50f;
        timetowait = 1.50f;
        button_ball_press = true;
        // Clearing the stop request lets the boost clip play. The idle branch, which sets the
        // request again, does not run while the press lasts.
        time_pause_sound = false;

        GetComponent<AudioSource>().clip = boost;
        GetComponent<AudioSource>().Play();
		
        button_ball_active.SetActive(false);
    }

    //после поимки кошки кнопка ОК------------------
    public void button_ok()
    {
        // Plays the click clip, then records the shown creature as collected.
        GetComponent<AudioSource>().clip = click;
        GetComponent<AudioSource>().Play();

        // Stores 1 under cat_save_01 to cat_save_12 for numbers 1–12; any other number stores
        // nothing. Only the key's presence is checked later, never its value.
        if (cat_number == 1) PlayerPrefs.SetFloat("cat_save_01", 1);
        if (cat_number == 2) PlayerPrefs.SetFloat("cat_save_02", 1);
        if (cat_number == 3) PlayerPrefs.SetFloat("cat_save_03", 1);
        if (cat_number == 4) PlayerPrefs.SetFloat("cat_save_04", 1);
        if (cat_number == 5) PlayerPrefs.SetFloat("cat_save_05", 1);
        if (cat_number == 6) PlayerPrefs.SetFloat("cat_save_06", 1);
        if (cat_number == 7) PlayerPrefs.SetFloat("cat_save_07", 1);
        if (cat_number == 8) PlayerPrefs.SetFloat("cat_save_08", 1);
        if (cat_number == 9) PlayerPrefs.SetFloat("cat_save_09", 1);
        if (cat_number == 10) PlayerPrefs.SetFloat("cat_save_10", 1);
        if (cat_number == 11) PlayerPrefs.SetFloat("cat_save_11", 1);
        if (cat_number == 12) PlayerPrefs.SetFloat("cat_save_12", 1);

        // Clearing caught_cat stops the per-frame panel refresh. Restoring timeScale restarts the
        // countdowns that were frozen while the panel was open.
        caught_cat = false;
        Time.timeScale = 1f;
        button_menu.SetActive(true);
        panel_cat_description.SetActive(false);
        // giroscope.cat_active is left as the catch set it, so this method does not return Update
        // to the search branch.
        giroscope.hint_found = false;
        reclam_controller.reclam_on = true;
    }
}
