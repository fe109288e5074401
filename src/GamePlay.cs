/*
 * Holds inspector-set level position and end point references; defines no methods.
 */
using UnityEngine;

public class GamePlay : MonoBehaviour {
    public GameObject[] LevelPositions;

    public GameObject LevelEndPoint;
    int timer;
	
}
