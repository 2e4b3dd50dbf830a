// The host's scene stand-in (not a Unity type): there are no scene files, so a host builds a
// scene in code. Add puts a script on a new object and creates what its inspector fields name
// (GameObject, Transform, engine components, Material, AudioClip, Texture, and the elements of
// arrays at their declared length), each object carrying the components the scripts look up on
// them; Load links the fields that name another script of the scene, then wakes every script.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using Object = UnityEngine.Object;

namespace StandIn
{
	public static class Scene
	{
		// What a created object carries, as the scene's objects do.
		static readonly Type[] Parts = { typeof(MeshRenderer), typeof(Animator), typeof(TextMesh), typeof(AudioSource), typeof(ParticleSystem) };
		static readonly List<MonoBehaviour> scripts = new List<MonoBehaviour>();

		// A new, empty world whose scripts wait for Load.
		public static void Begin()
		{
			Loop.Reset();
			scripts.Clear();
			Loop.BeginLoading();
		}

		// A plain scene object with the usual parts and the given components.
		public static GameObject Object(string name, params Type[] components)
		{
			var go = new GameObject(name);
			foreach (var t in Parts) go.AddComponent(t);
			foreach (var t in components) if (go.GetComponent(t) == null) go.AddComponent(t);
			return go;
		}

		// The object's script T, its inspector fields filled. Added to a running scene, it is
		// linked and woken at once.
		public static T Add<T>(GameObject go) where T : MonoBehaviour
		{
			bool running = !Loop.Loading;
			Loop.BeginLoading();
			var script = (T)go.AddComponent(typeof(T));
			Fill(script);
			scripts.Add(script);
			if (running) { Link(script); Loop.EndLoading(); }
			return script;
		}
		public static T Add<T>(string name, params Type[] components) where T : MonoBehaviour
		{
			return Add<T>(Object(name, components));
		}

		// A prefab: kept out of the scene, so its scripts neither wake nor run, until Instantiate
		// copies it in.
		public static GameObject Prefab(GameObject go)
		{
			Loop.Forget(go);
			return go;
		}

		static IEnumerable<FieldInfo> Inspector(object script)
		{
			for (Type t = script.GetType(); t != null && t != typeof(MonoBehaviour); t = t.BaseType)
				foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly))
					if (!f.IsDefined(typeof(NonSerializedAttribute))) yield return f;
		}

		static object Make(Type type, string name)
		{
			if (type == typeof(GameObject)) return Object(name);
			if (type == typeof(Transform)) return Object(name).transform;
			// Scripts are linked by Load; a collider field holds what a ray hit, not a scene part.
			if (typeof(MonoBehaviour).IsAssignableFrom(type) || typeof(Collider).IsAssignableFrom(type)) return null;
			if (typeof(Component).IsAssignableFrom(type))
			{
				var go = Object(name, type);
				return go.GetComponent(type);
			}
			if (type == typeof(Material) || type == typeof(AudioClip) || type == typeof(Texture) || type == typeof(Texture2D))
			{
				var o = (Object)Activator.CreateInstance(type);
				o.name = name;
				return o;
			}
			return null;
		}

		public static void Fill(MonoBehaviour script)
		{
			foreach (var f in Inspector(script))
			{
				object v = f.GetValue(script);
				if (f.FieldType.IsArray && v is System.Array a && typeof(Object).IsAssignableFrom(f.FieldType.GetElementType()))
				{
					for (int i = 0; i < a.Length; i++)
						if (a.GetValue(i) == null) a.SetValue(Make(f.FieldType.GetElementType(), f.Name + i), i);
				}
				else if (v == null || (v is Object o && o == null)) f.SetValue(script, Make(f.FieldType, f.Name));
			}
		}

		// Links each field that names a script type to the first such script of the scene.
		static void Link(MonoBehaviour script)
		{
			foreach (var f in Inspector(script))
			{
				if (!typeof(MonoBehaviour).IsAssignableFrom(f.FieldType) || f.GetValue(script) as Object != null) continue;
				foreach (var other in scripts)
					if (f.FieldType.IsInstanceOfType(other)) { f.SetValue(script, other); break; }
			}
		}

		// Links the scene's scripts, then wakes them.
		public static void Load()
		{
			foreach (var script in scripts) Link(script);
			Loop.EndLoading();
		}
	}
}
