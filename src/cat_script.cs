/*
 * When the static mydeath flag is set, the object destroys itself and leaves an explosion at a
 * fixed point with its pitch and yaw.
 */
using UnityEngine;

public class cat_script : MonoBehaviour {
    public GameObject cat;
    public GameObject explosion;

    public static bool mydeath = false;

    void Start()
    {
        mydeath = false;
    }
	
    void Update () {
        Vector3 eulerAngles = gameObject.transform.rotation.eulerAngles;

        if (mydeath == true) { Instantiate(explosion, new Vector3(0f, 1.0f, -10f), Quaternion.Euler(eulerAngles.x, eulerAngles.y, 0f)); Destroy(this.gameObject); }
	}
}
