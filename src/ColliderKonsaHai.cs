/*
 * Logs each trigger and collision contact with the other object's name, and renames that object to
 * "YeHai" when ChangeName is set. The Stay callbacks fire on every physics step while contact
 * lasts, so their log lines repeat.
 */
using UnityEngine;

public class ColliderKonsaHai : MonoBehaviour
{
    /// <summary>
    /// The log line runs before the rename, so the first contact logs the old name and later Stay
    /// calls log "YeHai".
    /// </summary>
    public bool ChangeName;

    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    private void OnTriggerEnter(Collider other)
    {
        Debug.Log("OnTriggerEnter : " + other.gameObject.name);
        if (ChangeName) other.gameObject.name = "YeHai";
    }

    private void OnTriggerStay(Collider other)
    {
        Debug.Log("OnTriggerStay : " + other.gameObject.name);
        if (ChangeName) other.gameObject.name = "YeHai";
    }

    private void OnCollisionEnter(Collision other)
    {
        Debug.Log("OnCollisionEnter : " + other.gameObject.name);
        if (ChangeName) other.gameObject.name = "YeHai";
    }

    private void OnCollisionStay(Collision other)
    {
        Debug.Log("OnCollisionStay : " + other.gameObject.name);
        if (ChangeName) other.gameObject.name = "YeHai";
    }
}
