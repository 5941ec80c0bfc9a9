/*
 * Supplies an empty per-frame Update for the partial sc01_init_class component.
 */
using UnityEngine;


public partial class sc01_init_class : MonoBehaviour {



	void Update () {
	
	}
}
