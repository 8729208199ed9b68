/*
 * Reacts when this object collides with a collider tagged as one of four team weapons, unless that
 * tag equals MyTag. It calls Woosh on the NinjaScript found at Start on this object or a parent,
 * spawns StarPrefab at the contact, and pushes the other body away.
 */
using UnityEngine;

public class WooshScript : MonoBehaviour
{
    private NinjaScript NinjaScript;
    public GameObject StarPrefab;
    public string MyTag = string.Empty;
    /// <summary>
    /// Magnitude of the push, applied with AddForce's default force mode along a unit direction.
    /// </summary>
    private float force = 300;

    // Use this for initialization
    void Start()
    {
        this.NinjaScript = this.GetComponentInParent<NinjaScript>();
    }

    void OnCollisionEnter (Collision collision)
    {
        ContactPoint contact = collision.contacts[0];
        Vector3 pos = contact.point; // Position of impact
        // Maps world up onto the contact normal, so the spawned star's up axis points out of the
        // surface.
        Quaternion rot = Quaternion.FromToRotation(Vector3.up, contact.normal); //Generate a Rotation on impact

        // Colliders whose tag matches MyTag get no reaction, even if it is a team weapon tag.
        if (collision.collider.tag == this.MyTag)
        {
            return;
        }
        if (collision.collider.tag == "RedTeamWeapon")
        {
            this.NinjaScript.Woosh();
            Instantiate(this.StarPrefab, pos, rot);
            // Away from the blade: contact (1,2,5) and blade (1,0,9) give (0,2,-4) normalized.
            Vector3 dir = (collision.contacts[0].point - this.transform.position).normalized;
            // The other collider needs a Rigidbody on its own GameObject, or GetComponent returns
            // null and this call throws.
            collision.collider.GetComponent<Rigidbody>().AddForce(dir * this.force);
        }

        // Same reaction as the red branch, and because a collider has one tag, at most one branch
        // runs.
        if (collision.collider.tag == "BlueTeamWeapon")
        {
            this.NinjaScript.Woosh();
            Instantiate(this.StarPrefab, pos, rot);
            Vector3 dir = (collision.contacts[0].point - this.transform.position).normalized;
            collision.collider.GetComponent<Rigidbody>().AddForce(dir * this.force);
        }
        if (collision.collider.tag == "GreenTeamWeapon")
        {
            this.NinjaScript.Woosh();
            Instantiate(this.StarPrefab, pos, rot);
            Vector3 dir = (collision.contacts[0].point - this.transform.position).normalized;
            collision.collider.GetComponent<Rigidbody>().AddForce(dir * this.force);
        }
        if (collision.collider.tag == "YellowTeamWeapon")
        {
            this.NinjaScript.Woosh();
            Instantiate(this.StarPrefab, pos, rot);
            Vector3 dir = (collision.contacts[0].point - this.transform.position).normalized;
            collision.collider.GetComponent<Rigidbody>().AddForce(dir * this.force);
        }
    }
}
