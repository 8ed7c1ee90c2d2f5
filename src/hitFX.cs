/*
 * Hides its GameObject after disable seconds, restarting the countdown each time it is enabled
 * again.
 */
using UnityEngine;

public class hitFX : MonoBehaviour {

    public float disable;
    float timer;
    private void OnEnable(){

        timer = disable;
    }

	// Update is called once per frame
	void Update () {
        if (timer > 0) {
            timer -= Time.deltaTime;
        }
        else
            gameObject.SetActive(false);
	}
}
