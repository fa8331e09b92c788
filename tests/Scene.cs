using System;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Builds objects as the Play host does, for the tests.</summary>
internal static class Scene
{
    /// <summary>An object as Play makes the played one (a Renderer, a Collider and a Rigidbody whose gravity
    /// is off), still an asset, so that it can be set up before it joins the scene.</summary>
    public static GameObject Body(string name, Vector3 position = default)
    {
        GameObject g = Engine.Asset(name);
        g.AddComponent<Renderer>();
        g.AddComponent<Collider>();
        g.AddComponent<Rigidbody>().useGravity = false;
        g.transform.position = position;
        return g;
    }

    /// <summary>Puts the script on a new body, lets the setup fill it and wakes it in the scene.</summary>
    public static T Play<T>(Action<T> setup = null, Vector3 position = default) where T : MonoBehaviour
    {
        GameObject g = Body(typeof(T).Name, position);
        T script = g.AddComponent<T>();
        setup?.Invoke(script);
        Engine.Add(g);
        return script;
    }

    /// <summary>The Main Camera as Play makes it, in the scene.</summary>
    public static Transform MainCamera()
    {
        GameObject c = Engine.Asset("Main Camera");
        c.tag = "MainCamera";
        c.AddComponent<Camera>();
        c.transform.position = new Vector3(0, 1, -10);
        Engine.Add(c);
        return c.transform;
    }

    /// <summary>The objects in the scene with this name.</summary>
    public static GameObject[] All(string name) { return Engine.Scene.Where(g => g.name == name).ToArray(); }

    /// <summary>A body as Play's --add makes it, in the scene.</summary>
    public static GameObject Add(string name, Vector3 position, string tag = "Untagged")
    {
        GameObject g = Body(name, position);
        g.tag = tag;
        Engine.Add(g);
        return g;
    }
}
