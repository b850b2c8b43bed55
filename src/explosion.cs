/*
 * Removes itself one second after spawning and holds its local rotation at zero meanwhile.
 */
using UnityEngine;

public class explosion : MonoBehaviour {

    void Start()
    {
        Invoke("Destroystart", 1);
	}

    void Update()
    {
        gameObject.transform.localRotation = Quaternion.Euler(0f, 0f, 0f);
	}

    void Destroystart() { Destroy(this.gameObject); }

}
