/*
 * An empty MonoBehaviour: Start and Update hold no code.
 */
using UnityEngine;

public class CharacterScrpit : MonoBehaviour
{

	void Start ()
    {
		
	}
	
	void Update ()
    {
		
	}
}
