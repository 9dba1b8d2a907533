/*
 * Hides the attached sprite at start when touch input is unsupported.
 */
using UnityEngine;

public class GPadErase : MonoBehaviour
{
	void Start()
	{
		if (!Input.touchSupported)
		{
			GetComponent<SpriteRenderer>().enabled = false;
		}
	}
}
