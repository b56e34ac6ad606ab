/*
 * Removes a particle effect's GameObject, and its parent too if DestroyParent is set, once the
 * system stops playing.
 */
using UnityEngine;

public class AutoDestroyParticleSystem : MonoBehaviour
{
    public bool DestroyParent;

    private ParticleSystem _particleSystem;

    // Use this for initialization
    public void Start()
    {
        _particleSystem = GetComponent<ParticleSystem>();
    }

    // Update is called once per frame
    public void Update()
    {
        // Checked every frame, so removal happens on the first frame the system is no longer
        // playing.
        if (_particleSystem.isPlaying)
        {
            return;
        }
        if (transform.parent != null && DestroyParent)
        {
            Destroy(transform.parent.gameObject);
        }

        Destroy(gameObject);
    }
}
