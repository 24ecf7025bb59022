// Small replacements for the LeanTween and iTween assets. The stand-in engine has no frame clock, so a
// tween lands on its end value at once, and iTween then sends its oncomplete message.
using System;
using System.Collections;
using UnityEngine;

public enum LeanTweenType { easeOutBack }

public class LTDescr
{
	public LTDescr setUseEstimatedTime (bool useEstimatedTime)
	{
		return this;
	}

	public LTDescr setEase (LeanTweenType easeType)
	{
		return this;
	}
}

public static class LeanTween
{
	public static LTDescr scale (GameObject gameObject, Vector3 to, float time)
	{
		gameObject.transform.localScale = to;
		return new LTDescr ();
	}
}

public class iTween
{
	public enum EaseType { linear, easeOutQuart, easeInCubic }

	public static Hashtable Hash (params object[] args)
	{
		var hash = new Hashtable ();
		for (int i = 0; i < args.Length; i += 2)
			hash [args [i]] = args [i + 1];
		return hash;
	}

	public static void MoveTo (GameObject target, Hashtable args)
	{
		Move (target, args, false);
	}

	public static void MoveBy (GameObject target, Hashtable args)
	{
		Move (target, args, true);
	}

	/// <summary>
	/// Applies "position" or "x", "y", "z" (added to where it stands for MoveBy), in world space or
	/// with "islocal" in its parent's, then sends "oncomplete" to "oncompletetarget" (default: target).
	/// </summary>
	static void Move (GameObject target, Hashtable args, bool by)
	{
		bool local = args ["islocal"] is bool isLocal && isLocal;
		Transform transform = target.transform;
		Vector3 to = local ? transform.localPosition : transform.position;
		if (args ["position"] is Vector3 position)
			to = by ? to + position : position;
		to = new Vector3 (Axis (args, "x", to.x, by), Axis (args, "y", to.y, by), Axis (args, "z", to.z, by));
		if (local)
			transform.localPosition = to;
		else
			transform.position = to;
		if (args ["oncomplete"] is string message)
			((args ["oncompletetarget"] as GameObject) ?? target).SendMessage (message);
	}

	static float Axis (Hashtable args, string axis, float now, bool by)
	{
		return args [axis] == null ? now : Convert.ToSingle (args [axis]) + (by ? now : 0);
	}
}
