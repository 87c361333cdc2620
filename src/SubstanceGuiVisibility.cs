/*
 * Collects the procedural materials under this object into substances and disables the
 * ignoreDuringGUI behaviours in Awake; OnGUI re-enables them for the length of a mouse drag.
 * Nothing here changes dirtyAmount after Awake or updates any material.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class SubstanceGuiVisibility : MonoBehaviour {

	public MonoBehaviour[] ignoreDuringGUI;
	public ArrayList substances = new ArrayList();

	public float dirtyAmount;
		
	public bool immediately;
	public bool draggingView;
		
	public int animateInc = 0;
	public int oldAnimateInc = 1;
		
	public Camera playerCamera;
	public GameObject lum;
		
	public float oldTime;
		
	public void Awake () {
			// Load all procedural materials we can find into our list
			Renderer[] rends = gameObject.GetComponentsInChildren<Renderer>();
			dirtyAmount = 0.01f;
			
			foreach (Renderer rend in rends) {
				ProceduralMaterial substanceObject = rend.sharedMaterial as ProceduralMaterial;
				
				if (substanceObject && !substances.Contains(substanceObject))
					substances.Add (substanceObject);		
			}
			
			foreach (MonoBehaviour el in ignoreDuringGUI) el.enabled = false;
	}
		
	public void OnGUI () {
			if (GUI.changed) {
				animateInc = 0;
			}
			
			// Any mouse press turns the listed behaviours on; they stay on until the following
			// release.
			if (Event.current.type == EventType.MouseDown) {
				draggingView = true;
				foreach (MonoBehaviour el in ignoreDuringGUI) el.enabled = true;
			}
			if (draggingView && Event.current.type == EventType.MouseUp) {
				draggingView = false;
				foreach (MonoBehaviour el in ignoreDuringGUI) el.enabled = false;
			}
	}
}
