/*
 * Holds a level's enemy total and enemy counter as plain fields.
 */
using UnityEngine;

public class LevelOrganizer : MonoBehaviour {

	public int totalLevelEnemies;
	public int totalEnemyCounter;
}
