/*
 * On start, moves this object to the fixed position (999, 0, 0).
 */
using UnityEngine;

public class CardBackOffset : MonoBehaviour 
{
	void Start () 
	{
		transform.position = new Vector3(999, 0, 0);
	}
}
