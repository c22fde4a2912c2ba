// Small working replacement of the iTween tweening plug-in: the members the game calls. MoveTo
// adds a tween component that moves its object's local position on "x" or "y" towards the value
// over "time" seconds, linearly, looping back to the start or going there and back.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour {
	public enum EaseType{
		linear
	}
	public enum LoopType{
		loop,
		pingPong
	}

	private Hashtable args;
	private Vector3 from;
	private float elapsed;

	/// <summary>
	/// Builds the arguments from key, value, key, value, ...
	/// </summary>
	public static Hashtable Hash(params object[] args){
		Hashtable hash = new Hashtable();
		for(int i=0; i+1<args.Length; i+=2){
			hash[args[i]] = args[i+1];
		}
		return hash;
	}

	public static void MoveTo(GameObject target, Hashtable args){
		target.AddComponent<iTween>().args = args;
	}

	public static void Stop(GameObject target){
		foreach(iTween tween in target.GetComponents<iTween>()){
			Destroy(tween);
		}
	}

	private void Start () {
		from = transform.localPosition;
	}

	private void Update () {
		elapsed += Time.deltaTime;
		float t = elapsed/Convert.ToSingle(args["time"]);
		if((LoopType)args["looptype"]==LoopType.pingPong){
			t %= 2;
			if(t>1){
				t = 2-t;
			}
		}else{
			t %= 1;
		}

		Vector3 pos = from;
		if(args.ContainsKey("x")){
			pos.x = from.x + (Convert.ToSingle(args["x"])-from.x)*t;
		}
		if(args.ContainsKey("y")){
			pos.y = from.y + (Convert.ToSingle(args["y"])-from.y)*t;
		}
		transform.localPosition = pos;
	}
}
