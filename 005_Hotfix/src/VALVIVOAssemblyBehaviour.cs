/*
 * Gives scripts from hotfix assemblies a MonoBehaviour base in which each Unity message method
 * forwards, one to one, to a matching virtual hook with an empty body. Subclasses override only
 * the hooks they need, because the message methods themselves are not virtual. Since every message
 * is declared here, Unity calls each of them on each instance, including Update, LateUpdate and
 * FixedUpdate, even when the hook stays empty.
 */
using UnityEngine;

/// <summary>
/// Base class for behaviours in updated scripts. Every Unity message is public and non-virtual and
/// forwards to an empty virtual VALVIVO hook, so a subclass overrides only the hooks it needs.
/// </summary>
public abstract class VALVIVOAssemblyBehaviour : MonoBehaviour
{
    public void OnDisable()
    {
        VALVIVODisable();
    }
    /// <summary>
    /// Unity calls OnEnable right after Awake when the object is active, and again on each
    /// re-enable; OnDisable runs before OnDestroy.
    /// </summary>
    public void OnEnable()
    {
        VALVIVOEnable();
    }
    public void OnDestroy()
    {
        VALVIVOOnDestroy();
    }
    public void Awake()
    {
        // Awake runs even while the component is disabled, as long as its GameObject is active; a
        // component added through VALVIVOAssembly.AddComponent gets it during that call.
        VALVIVOAwake();
    }
    // Start is called before the first frame update
    public void Start()
    {
        // Runs once, before the first Update, and only if the component is enabled.
        VALVIVOStart();
    }

    // Update is called once per frame
    public void Update()
    {
        VALVIVOUpdate();
    }
    public void LateUpdate()
    {
        VALVIVOLateUpdate();
    }
    public void FixedUpdate()
    {
        // Follows the fixed physics timestep, so it can run zero or several times in one frame.
        VALVIVOFixedUpdate();
    }
    public void OnApplicationQuit()
    {
        // Called on each active behaviour before the application quits, ahead of OnDisable and
        // OnDestroy.
        VALVIVOOnApplicationQuit();
    }
    public void OnTriggerEnter(Collider other)
    {
        // 3D trigger messages need isTrigger on one of the colliders and a Rigidbody on at least
        // one of the objects.
        VALVIVOOnTriggerEnter(other);
    }
    public void OnTriggerExit(Collider other)
    {
        VALVIVOOnTriggerExit(other);
    }
    public void OnTriggerStay(Collider other)
    {
        VALVIVOOnTriggerStay(other);
    }
    public void OnCollisionEnter(Collision collision)
    {
        VALVIVOOnCollisionEnter(collision);
    }
    public void OnCollisionExit(Collision collision)
    {
        VALVIVOOnCollisionExit(collision);
    }
    public void OnCollisionStay(Collision collision)
    {
        VALVIVOOnCollisionStay(collision);
    }
    public void OnTriggerEnter2D(Collider2D collision)
    {
        // The 2D variants receive Collider2D and Collision2D and come only from 2D physics.
        VALVIVOOnTriggerEnter2D(collision);
    }
    public void OnTriggerExit2D(Collider2D collision)
    {
        VALVIVOOnTriggerExit2D(collision);
    }
    public void OnTriggerStay2D(Collider2D collision)
    {
        VALVIVOOnTriggerStay2D(collision);
    }
    public void OnCollisionExit2D(Collision2D collision)
    {
        VALVIVOOnCollisionExit2D(collision);
    }
    public void OnCollisionEnter2D(Collision2D collision)
    {
        VALVIVOOnCollisionEnter2D(collision);
    }
    public void OnCollisionStay2D(Collision2D collision)
    {
        VALVIVOOnCollisionStay2D(collision);
    }
    /// <summary>
    /// The hooks are public, so other code can call them directly, not only Unity through the
    /// messages above.
    /// </summary>
    public virtual void VALVIVOEnable() { }

    public virtual void VALVIVODisable() { }

    public virtual void VALVIVOOnDestroy() { }

    public virtual void VALVIVOAwake() { }

    public virtual void VALVIVOStart() { }

    public virtual void VALVIVOUpdate() { }

    public virtual void VALVIVOLateUpdate() { }

    public virtual void VALVIVOFixedUpdate() { }

    public virtual void VALVIVOOnApplicationQuit() { }

    public virtual void VALVIVOOnTriggerStay(Collider other) { }
    public virtual void VALVIVOOnTriggerEnter(Collider other) { }
    public virtual void VALVIVOOnTriggerExit(Collider other) { }
    public virtual void VALVIVOOnCollisionEnter(Collision collision) { }
    public virtual void VALVIVOOnCollisionExit(Collision collision) { }
    public virtual void VALVIVOOnCollisionStay(Collision collision) { }
    public virtual void VALVIVOOnTriggerEnter2D(Collider2D collision) { }
    public virtual void VALVIVOOnTriggerExit2D(Collider2D collision) { }
    public virtual void VALVIVOOnTriggerStay2D(Collider2D collision) { }
    public virtual void VALVIVOOnCollisionExit2D(Collision2D collision) { }
    public virtual void VALVIVOOnCollisionStay2D(Collision2D collision) { }
    public virtual void VALVIVOOnCollisionEnter2D(Collision2D collision) { }
}
