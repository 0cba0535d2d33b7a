// A stand-in for GoKit, the tween library: tweens a Transform's localPosition and localScale (to
// absolute values) with cubic eases; Go, made on first use, advances the playing tweens in its Update.
using System;
using System.Collections.Generic;
using UnityEngine;

public enum GoEaseType { Linear, CubicIn, CubicOut }

public class GoTweenConfig
{
	public Vector3? endPosition, endScale;
	public GoEaseType easeType;
	/// <summary>
	/// Here isRelative is ignored, as it is in scale, so ends are always absolute; in GoKit a true
	/// isRelative makes the end an offset from the start.
	/// </summary>
	public GoTweenConfig localPosition(Vector3 end, bool isRelative) { endPosition = end; return this; }
	public GoTweenConfig scale(Vector3 end, bool isRelative) { endScale = end; return this; }
	public GoTweenConfig setEaseType(GoEaseType ease) { easeType = ease; return this; }
}

public abstract class AbstractGoTween
{
	Action<AbstractGoTween> onComplete;
	public void setOnCompleteHandler(Action<AbstractGoTween> handler) { onComplete = handler; }
	public void play() { Go.add(this); }

	// Advances the tween; true once it has finished and called its handler.
	internal abstract bool update(float deltaTime);

	protected bool complete()
	{
		if(onComplete != null) onComplete(this);
		return true;
	}
}

public class GoTween : AbstractGoTween
{
	Transform target;
	float duration, elapsed = -1;
	GoTweenConfig config;
	Vector3 startPosition, startScale;

	public GoTween(Transform target, float duration, GoTweenConfig config)
	{
		this.target = target;
		this.duration = duration;
		this.config = config;
	}

	internal override bool update(float deltaTime)
	{
		if(elapsed < 0)
		{
			elapsed = 0;
			startPosition = target.localPosition;
			startScale = target.localScale;
		}
		elapsed += deltaTime;
		float t = Math.Min(elapsed / duration, 1);
		if(config.easeType == GoEaseType.CubicIn) t = t * t * t;
		if(config.easeType == GoEaseType.CubicOut) t = 1 - (1 - t) * (1 - t) * (1 - t);
		if(config.endPosition.HasValue) target.localPosition = startPosition + (config.endPosition.Value - startPosition) * t;
		if(config.endScale.HasValue) target.localScale = startScale + (config.endScale.Value - startScale) * t;
		return elapsed >= duration && complete();
	}
}

public class GoTweenChain : AbstractGoTween
{
	List<AbstractGoTween> tweens = new List<AbstractGoTween>();
	public void append(AbstractGoTween tween) { tweens.Add(tween); }

	internal override bool update(float deltaTime)
	{
		if(tweens.Count > 0 && tweens[0].update(deltaTime)) tweens.RemoveAt(0);
		return tweens.Count == 0 && complete();
	}
}

public class Go : MonoBehaviour
{
	List<AbstractGoTween> tweens = new List<AbstractGoTween>();

	public static GoTween to(Transform target, float duration, GoTweenConfig config)
	{
		GoTween tween = new GoTween(target, duration, config);
		tween.play();
		return tween;
	}

	internal static void add(AbstractGoTween tween)
	{
		UnityEngine.Object[] found = FindObjectsOfType(typeof(Go));
		Go go = found.Length > 0 ? (Go)found[0] : new GameObject("Go").AddComponent<Go>();
		go.tweens.Add(tween);
	}

	void Update()
	{
		foreach(AbstractGoTween tween in tweens.ToArray())
			if(tween.update(Time.deltaTime)) tweens.Remove(tween);
	}
}
