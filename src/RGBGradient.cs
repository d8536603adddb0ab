/*
 * Cycles the color through red, yellow, green, cyan, blue and magenta, moving one channel per
 * phase, and publishes it each frame in the static c.
 */
using UnityEngine;

public class RGBGradient : MonoBehaviour {
	public static Color c;
	public float r;
	public float g;
	public float b;
	public float time;
	// Use this for initialization
	void Start () {
		r = 1.0f;
		g = 0.0f;
		b = 0.0f;
	}
	// Update is called once per frame
	void Update () {
		// Exact float checks still match because an overshooting channel is snapped to 0 or 1 on
		// the next frame; with time at 0 each ramp lasts about 1/0.9 ≈ 1.1 s.
		if(r==1.0f && b==0.0f){
			if(g<1.0f){
				g+=0.9f*Time.deltaTime+time;
			}
			else{
				g=1.0f;
			}
		}
		if(b==0.0f && g==1.0f){
			if(r>0.0f){
				r-=0.9f*Time.deltaTime+time;
			}
			else{
				r=0.0f;
			}
		}
		if(r==0.0f && g==1.0f){
			if(b<1.0f){
				b+=0.9f*Time.deltaTime+time;
			}
			else{
				b=1.0f;
			}
		}
		if(r==0.0f && b==1.0f){
			if(g>0.0f){
				g-=0.9f*Time.deltaTime+time;
			}
			else{
				g=0.0f;
			}
		}
		if(g==0.0f && b==1.0f){
			if(r<1.0f){
				r+=0.9f*Time.deltaTime+time;
			}
			else{
				r=1.0f;
			}
		}
		if(r==1.0f && g==0.0f){
			if(b>0.0f){
				b-=0.9f*Time.deltaTime+time;
			}
			else{
				b=0.0f;
			}
		}
		c = new Color (r, g, b, 1.0f);
	}
}
