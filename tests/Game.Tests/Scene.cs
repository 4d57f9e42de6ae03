using System;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine's state is static: the tests run one at a time, each on a freshly loaded scene.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Scene
{
	static readonly Type[] kiosk = { typeof(Splash_Agree), typeof(AdminPanel), typeof(UserData), typeof(MainMenu), typeof(GameStart),
		typeof(Shop), typeof(Boosts), typeof(World), typeof(LeaderBoard), typeof(Stats), typeof(Setting) };

	/// <summary>The kiosk object, with the given screen the one that starts enabled.</summary>
	public static GameObject Kiosk(Type first) => Load(kiosk.Where(t => t != first).Prepend(first).ToArray());

	/// <summary>Loads one object with these parts, as the scene would, and runs its first frame.</summary>
	public static GameObject Load(params Type[] parts)
	{
		var loaded = Engine.Create(parts[0].Name, parts);
		Engine.Load(loaded);
		Engine.Frame();
		return loaded;
	}

	public static T Of<T>(this GameObject o) => o.transform.GetComponent<T>();

	public static void Fill(float x, float y, string text)
	{
		Engine.Click(x, y);
		Engine.Type(text);
	}

	public static void Shows(string draw) => Assert.Contains(draw, Engine.Drawn);
}
