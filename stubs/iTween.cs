// Stand-in for the iTween tweening package: RotateTo turns an object about y, evenly, as the frames run.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType
	{
		linear
	}

	float from;
	float to;
	float time;
	float done;

	// The name and value pairs as a table.
	public static Hashtable Hash(params object[] args)
	{
		Hashtable table = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2)
			table[args[i]] = args[i + 1];
		return table;
	}

	// Turns the object to the "y" angle, in degrees, over "time" seconds.
	public static void RotateTo(GameObject target, Hashtable args)
	{
		iTween tween = target.AddComponent<iTween>();
		tween.from = target.transform.localEulerAngles.y;
		tween.to = (float)args["y"];
		tween.time = (float)args["time"];
	}

	void Update()
	{
		done = Math.Min(done + Time.deltaTime, time);
		Vector3 angles = transform.localEulerAngles;
		transform.localEulerAngles = new Vector3(angles.x, from + (to - from) * done / time, angles.z);
		if (done >= time)
			Destroy(this);
	}
}
