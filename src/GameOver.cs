/*
 * Counts physics steps spent touching Floor-tagged objects; at 101 it waits a second, then pauses
 * time, shows an ad and opens the fail panel.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class GameOver : MonoBehaviour {

    int floorContactSteps;
    public GameObject LevelFailPanel;
    void Start () {
		
	}
    private void OnCollisionStay(Collision col)
    {
        if (col.gameObject.CompareTag("Floor"))
        {
            // Fails once, after over 100 floor-contact steps in total; the count is never reset.
            if(floorContactSteps == 101)
            {
                StartCoroutine("LevelFail");
            }
            floorContactSteps++;
        }
    }
    IEnumerator LevelFail()
    {
        yield return new WaitForSeconds(1);
        // Pausing only after the wait matters: WaitForSeconds runs on scaled time, so it would
        // never finish at zero.
        Time.timeScale = 0;
        AdsManager.Instance.ShowHeyzappadd();
        LevelFailPanel.SetActive(true);
    }
}
