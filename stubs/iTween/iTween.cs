// Stand-in for iTween: a tween component added to its target that shakes, scales or moves it over
// a time, then leaves it where the tween ends and removes itself.
using UnityEngine;

public class iTween : MonoBehaviour
{
	/// <summary>
	/// Only linear and easeOutExpo exist here, while iTween offers many more ease types.
	/// </summary>
	public enum EaseType { linear, easeOutExpo }

	public static class Defaults
	{
		public static EaseType easeType = EaseType.easeOutExpo;
	}

	enum Kind { Shake, Scale, Move }

	Kind kind;
	Vector3 start, amount;
	float time, elapsed;
	EaseType ease;

	static void Launch(GameObject target, Kind kind, Vector3 amount, float time)
	{
		iTween tween = target.AddComponent<iTween>();
		tween.kind = kind;
		tween.amount = amount;
		tween.time = time;
		tween.ease = Defaults.easeType;
		tween.start = kind == Kind.Scale ? target.transform.localScale : target.transform.localPosition;
		if (kind == Kind.Scale) target.transform.localScale = amount;
	}

	public static void ShakePosition(GameObject target, Vector3 amount, float time) { Launch(target, Kind.Shake, amount, time); }

	public static void ScaleFrom(GameObject target, Vector3 amount, float time) { Launch(target, Kind.Scale, amount, time); }

	public static void MoveBy(GameObject target, Vector3 amount, float time) { Launch(target, Kind.Move, amount, time); }

	void Update()
	{
		elapsed += Time.deltaTime;
		float t = time <= 0f ? 1f : Mathf.Clamp01(elapsed / time);
		float eased = ease == EaseType.easeOutExpo && t < 1f ? 1f - Mathf.Pow(2f, -10f * t) : t;
		if (kind == Kind.Scale) transform.localScale = Vector3.Lerp(amount, start, eased);
		else if (kind == Kind.Move) transform.localPosition = start + amount * eased;
		else if (t < 1f)
			transform.localPosition = start + Vector3.Scale(amount, new Vector3(Random.Range(-1f, 1f), Random.Range(-1f, 1f), Random.Range(-1f, 1f))) * (1f - t);
		else transform.localPosition = start;
		if (t >= 1f) Destroy(this);
	}
}
