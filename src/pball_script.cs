using UnityEngine;

/// <summary>
/// The bonus ball that a radar roll puts in view: a tap on it adds one catch ball, saves the count
/// and lets giroscope spawn the next bonus ball.
/// </summary>
public class pball_script : MonoBehaviour {

    void OnMouseDown()
    {
        giroscope.poketball = giroscope.poketball + 1;
        PlayerPrefs.SetFloat("poketballs", giroscope.poketball);
        giroscope.poket_ball_spawn_active = true;
        Destroy(this.gameObject);
    }
}
