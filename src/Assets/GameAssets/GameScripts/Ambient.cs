/*
 * Loops the woodland clip on this object's AudioSource from Start; the two private helpers can
 * layer one extra play of that clip or stop the source.
 */
using UnityEngine;

public class Ambient : MonoBehaviour {

    private AudioSource m_aSounds;

    public AudioClip ambientWoodland;

	// Use this for initialization
	void Start () {
        m_aSounds = GetComponent<AudioSource>();
        m_aSounds.clip = ambientWoodland;
        m_aSounds.loop = true;
        m_aSounds.Play();
	}

    void AmbientWoodlandStart()
    {
        m_aSounds.PlayOneShot(ambientWoodland);
    }

    void StopSounds()
    {
        m_aSounds.Stop();
    }

}
