/*
 * Unity component whose Start and Update are empty; it does nothing.
 */
using UnityEngine;


public class JKNetworkManager : MonoBehaviour
{
	private void Start() {
		
	}

	// =========================================================

	void Update () {
	
	}
}
