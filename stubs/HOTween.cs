// Stand-in for the HOTween tweening library (Holoville.HOTween): tweens float and Vector3 fields or
// properties by name over time, with a delay, two eases, start and complete callbacks, and scaled
// or time-scale-independent updates, driven by the engine stand-in's frames.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Holoville.HOTween.Core;
using UnityEngine;

namespace Holoville.HOTween
{
	public enum EaseType { Linear, EaseInQuad, EaseOutQuart }

	public enum UpdateType { Update, TimeScaleIndependentUpdate }

	public class TweenParms
	{
		internal List<(string name, object end)> props = new List<(string, object)>();
		internal float delay, timeScale = 1;
		internal EaseType ease;
		internal UpdateType update;
		internal Action onStart, onComplete;

		public TweenParms Prop(string name, object endValue) { props.Add((name, endValue)); return this; }
		public TweenParms Delay(float seconds) { delay = seconds; return this; }
		public TweenParms Ease(EaseType type) { ease = type; return this; }
		public TweenParms UpdateType(UpdateType type) { update = type; return this; }
		public TweenParms TimeScale(float scale) { timeScale = scale; return this; }
		public TweenParms OnStart(Action callback) { onStart = callback; return this; }
		public TweenParms OnComplete(Action callback) { onComplete = callback; return this; }
	}

	public static class HOTween
	{
		static List<Tweener> tweens = new List<Tweener>();

		/// <summary>
		/// The body is empty in this stub, whereas HOTween's Init sets up its engine with the given
		/// option.
		/// </summary>
		public static void Init(bool permanentInstance) { }

		public static Tweener To(object target, float duration, TweenParms parms)
		{
			Tweener t = new Tweener(target, duration, parms);
			tweens.Add(t);
			return t;
		}

		public static void Kill() { tweens.Clear(); }

		public static void Kill(object target) { tweens.RemoveAll(t => t.target == target); }

		internal static void Update(float scaled, float unscaled)
		{
			foreach (Tweener t in tweens.ToArray())
			{
				if (tweens.Contains(t) && t.Step(scaled, unscaled)) tweens.Remove(t);
			}
		}
	}
}

namespace Holoville.HOTween.Core
{
	public class Tweener
	{
		internal object target;
		float duration, elapsed;
		TweenParms parms;
		MemberInfo[] members;
		object[] from;

		internal Tweener(object target, float duration, TweenParms parms)
		{
			this.target = target;
			this.duration = duration;
			this.parms = parms;
			members = parms.props.Select(p => target.GetType().GetMember(p.name)[0]).ToArray();
		}

		/// <summary>Advances the tween; true once it has completed.</summary>
		internal bool Step(float scaled, float unscaled)
		{
			elapsed += (parms.update == UpdateType.TimeScaleIndependentUpdate ? unscaled : scaled) * parms.timeScale;
			if (elapsed < parms.delay) return false;
			if (from == null)
			{
				from = members.Select(Get).ToArray();
				parms.onStart?.Invoke();
			}
			float k = duration <= 0 ? 1 : Math.Min(1, (elapsed - parms.delay) / duration);
			float e = Easing.Curve.Evaluate(parms.ease, k);
			for (int i = 0; i < members.Length; i++)
			{
				object end = parms.props[i].end;
				// This stub tweens only float and Vector3 values, and any other type fails the
				// cast, whereas HOTween also tweens types such as Color and Quaternion.
				Set(members[i], end is Vector3 v ? (Vector3)from[i] + (v - (Vector3)from[i]) * e : (object)((float)from[i] + ((float)end - (float)from[i]) * e));
			}
			if (k < 1) return false;
			parms.onComplete?.Invoke();
			return true;
		}

		object Get(MemberInfo m) { return m is PropertyInfo p ? p.GetValue(target) : ((FieldInfo)m).GetValue(target); }

		void Set(MemberInfo m, object value)
		{
			if (m is PropertyInfo p) p.SetValue(target, value); else ((FieldInfo)m).SetValue(target, value);
		}
	}
}

namespace Holoville.HOTween.Core.Easing
{
	public static class Curve
	{
		public static float Evaluate(EaseType ease, float t)
		{
			switch (ease)
			{
				case EaseType.EaseInQuad: return t * t;
				case EaseType.EaseOutQuart: return 1 - (1 - t) * (1 - t) * (1 - t) * (1 - t);
				default: return t;
			}
		}
	}
}
