using UnityEngine;

/// <summary>
/// The opening screen: start_intro is true while its panel is shown, and its button closes it.
/// </summary>
public class intro : MonoBehaviour {

    public static bool start_intro;
    public GameObject panel_intro;

    void Start()
    {
        panel_intro.SetActive(true);
        start_intro = true;
    }

    public void button_intro()
    {
        panel_intro.SetActive(false);
        start_intro = false;
    }
}
