/*
 * Holds one dirtiness value from 0 to 1 and pushes it into the procedural materials under this
 * object that expose OldnDirty, plus camera SSAO, bloom and fog. An on-screen slider sets the
 * value directly, while Animate starts or stops a slow sweep that Update advances and clamps,
 * refreshing materials at most every 0.05 seconds. Mouse presses in OnGUI enable the
 * ignoreDuringGUI behaviours only while a drag lasts. At exactly 1 the lum object's light
 * animation plays.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class SubstanceController : MonoBehaviour {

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
	
	
	/// <summary>
	/// Works as a toggle: a running sweep is paused and its direction saved; from rest it heads
	/// down near 1, up near 0, otherwise opposite to the last saved direction.
	/// </summary>
	public void Animate () {
		if (animateInc != 0) {
			oldAnimateInc = animateInc;
			animateInc = 0;
		} 
		else if (dirtyAmount > 0.9f) animateInc = -1;
		else if (dirtyAmount < 0.1f) animateInc = 1;
		else animateInc = -oldAnimateInc;
	}
	
	public void UpdateSubstances () {	
		if(playerCamera){
			SSAOEffect viewcamEffect = playerCamera.GetComponent(typeof(SSAOEffect)) as SSAOEffect;
			if (viewcamEffect)
			{
				viewcamEffect.m_Radius = 0.05f;
				viewcamEffect.m_OcclusionIntensity = 1.5f+ dirtyAmount*0.5f;
			}
			BloomAndLensFlares bloomEffect = playerCamera.GetComponent(typeof(BloomAndLensFlares)) as BloomAndLensFlares;
			if (bloomEffect)
			{
				bloomEffect.bloomIntensity = 0.9f + (1-dirtyAmount)*0.4f;
				bloomEffect.bloomThreshhold = 1.2f - (1-dirtyAmount)*0.8f;
			}
	        // dirtyAmount 0 gives fog ending at 50; dirtyAmount 1 gives 15.
	        RenderSettings.fogEndDistance = 50 - 35*dirtyAmount;
	        RenderSettings.fogStartDistance = 0;
	        RenderSettings.fogColor = new Color(1,1,1);
        }
        
        foreach (ProceduralMaterial substanceObject in substances) {
			if (substanceObject.HasProceduralProperty("OldnDirty")) {
				substanceObject.SetProceduralFloat("OldnDirty", dirtyAmount);
				substanceObject.RebuildTextures ();
			} 
		}
	}
	
	public void Awake () {
		// Load all procedural materials we can find into our list
		Renderer[] rends = gameObject.GetComponentsInChildren<Renderer>();
		// Starts near clean; the UpdateSubstances call at the end applies it.
		dirtyAmount = 0.01f;
		
		foreach (Renderer rend in rends) {
			ProceduralMaterial substanceObject = rend.sharedMaterial as ProceduralMaterial;
			
			if (substanceObject && !substances.Contains(substanceObject))
				substances.Add (substanceObject);		
		}
		
		foreach (MonoBehaviour el in ignoreDuringGUI) el.enabled = false;
		
		UpdateSubstances ();
	}
	
	public void OnGUI () {
		GUI.Box (new Rect(40, Screen.height-75, Screen.width-80, 45), "Get dirty !");
		Rect rect = new Rect (50, Screen.height-50, Screen.width-100, 20);
		
		dirtyAmount = GUI.HorizontalSlider (rect, dirtyAmount, 0.0f, 1.0f);
		
		// Moving the slider cancels any running sweep.
		if (GUI.changed) {
			animateInc = 0;
			UpdateSubstances();
		}
		
		if (Event.current.type == EventType.MouseDown) {
			draggingView = true;
			foreach (MonoBehaviour el in ignoreDuringGUI) el.enabled = true;
		}
		if (draggingView && Event.current.type == EventType.MouseUp) {
			draggingView = false;
			foreach (MonoBehaviour el in ignoreDuringGUI) el.enabled = false;
		}
	}
	
	public void Update () {
		if (Input.GetKey("escape")) Application.Quit();
		
		if(dirtyAmount==1){
			
			
			lum.animation.Play("Light_Animation_01");
		}else if(dirtyAmount!=1){
			
			lum.animation.Stop("Light_Animation_01");
			lum.light.intensity = 1.45f;
		}
		
		
		if (animateInc != 0) {
			// At a rate of 1/10 per second, a full sweep from 0 to 1 takes ten seconds.
			dirtyAmount += Time.deltaTime * animateInc/10f;
			
			if (dirtyAmount <= 0) {
				 dirtyAmount = 0;
				 animateInc = 0;
			}
			else if (dirtyAmount >= 1) {
				 dirtyAmount = 1;
				 animateInc = 0; 
			}
			// Throttles texture rebuilds, which run once per material on each refresh.
			if (Time.time - oldTime >= 0.05f){
				UpdateSubstances (); 
				oldTime = Time.time;
			}
		}
	}
}
