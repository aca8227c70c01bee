/*
 * Drives the game's scripts by hand: BuildScene fills every public GameObject field of a new
 * manager with a fresh object and adds an ENV and a collision probe, then Main runs the clock 25
 * seconds, touches the probe and loads the next scene. Start calls queued by AddComponent run only
 * once Host.Run moves the clock.
 */
using System.Linq;
using UnityEngine;

// Plays the engine's part: builds a scene, starts it, moves the clock on and delivers contacts.
public static class Example
{
    public static (CutSceneIngameMAnager, ColliderKonsaHai) BuildScene(bool ghost, bool rename)
    {
        new GameObject("ENV").AddComponent<ENV>();
        var manager = new GameObject("CutSceneIngameMAnager").AddComponent<CutSceneIngameMAnager>();
        // Split() with no arguments splits on whitespace; these four objects start inactive, and
        // every other GameObject field starts active.
        var cutSceneOnly = "_CS_object _khudiHwiQabar ChurailPainFullDeath _go_PlayerAfterBurn".Split();
        foreach (var field in typeof(CutSceneIngameMAnager).GetFields().Where(f => f.FieldType == typeof(GameObject)))
        {
            var gameObject = new GameObject(field.Name);
            gameObject.SetActive(!cutSceneOnly.Contains(field.Name));
            field.SetValue(manager, gameObject);
        }
        // Assumes the manager has a _player field; the Animator is needed because
        // PlayAnimationScript fetches it from the same object.
        manager._player.AddComponent<Animator>();
        manager._player.AddComponent<PlayAnimationScript>();
        manager.ShowPainfllLAdy = ghost;
        manager.AfterBurn = new CutSceneIngameMAnager.MyCSevents();
        manager.AfterPain = new CutSceneIngameMAnager.MyCSevents();
        manager.AfterBurn.AddListener(() => Debug.Log("AfterBurn fired"));
        manager.AfterPain.AddListener(() => Debug.Log("AfterPain fired"));
        (ghost ? manager.AfterPain : manager.AfterBurn).AddListener(manager.PlayTheGameAgain);
        var probe = new GameObject("ColliderKonsaHai").AddComponent<ColliderKonsaHai>();
        probe.ChangeName = rename;
        return (manager, probe);
    }

    public static GameObject Touch(ColliderKonsaHai probe)
    {
        var other = new GameObject("Other");
        probe.gameObject.SendMessage("OnTriggerEnter", other.AddComponent<Collider>());
        probe.gameObject.SendMessage("OnCollisionStay", new Collision(other));
        return other;
    }

    public static ENV NextScene()
    {
        // Run(0f) runs the new ENV's Start without moving the clock.
        Host.LoadNextScene();
        var env = new GameObject("ENV 2").AddComponent<ENV>();
        Host.Run(0f);
        return env;
    }

    static void Main(string[] args)
    {
        var (manager, probe) = BuildScene(args.Contains("ghost"), args.Contains("rename"));
        Host.Run(25f);
        Debug.Log(string.Join(", ", Host.Scene.Select(go => go.name + (go.activeSelf ? " active" : " inactive"))));
        Debug.Log("The player's Animator plays " + manager._player.GetComponent<Animator>().state);
        Touch(probe);
        NextScene();
        Debug.Log("Left: " + string.Join(", ", Host.Scene.Select(go => go.name)) + "; ENV.instanc: " + ENV.instanc.name);
    }
}
