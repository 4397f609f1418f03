using UnityEngine;

/// <summary>
/// The damage left to the player's vehicle: count is the index of the last heart shown.
/// </summary>
public class VehicleDamage : MonoBehaviour
{
	// Static, so it outlives a scene load; each level's start sets it back to 4.
	public static int count = 4;
}
