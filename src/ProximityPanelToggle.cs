using UnityEngine;

/// <summary>
/// Each frame shows Tableau's renderer only while declencheur is closer than proximity. At
/// proximity 2, a distance of 1.9 shows it and 2.0 hides it.
/// </summary>
public class ProximityPanelToggle : MonoBehaviour {

public GameObject declencheur;
public float proximity ;
public GameObject Tableau;

	public ProximityPanelToggle(){
	proximity = 2;
	}

	void Update () {
	
	float dist = Vector3.Distance(declencheur.transform.position, transform.position);
	if (dist < proximity)
		Tableau.renderer.enabled = true;
	else Tableau.renderer.enabled = false;
	}
}
