using UnityEngine;

/// <summary>
/// Holds the level's player vehicles, one per car id: vehicles[FreeModeCarID - 1].
/// </summary>
public class GamePlay : MonoBehaviour
{
	public Transform[] vehicles;
}
