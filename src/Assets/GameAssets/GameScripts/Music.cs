/*
 * Plays looping background music on one AudioSource, switching between the resource and battle
 * clips. SC_Start must be called first, because it fetches the source and starts the resource
 * clip.
 */
using UnityEngine;

public class Music : MonoBehaviour {

    private AudioSource m_aSounds;

    public AudioClip resourceMusic;
    public AudioClip battleMusic;

	// Use this for initialization
	void Start ()
    {
            
	}

    public void SC_Start()
    {
        m_aSounds = GetComponent<AudioSource>();

        m_aSounds.Stop();

        m_aSounds.clip = resourceMusic;
        m_aSounds.loop = true;
        m_aSounds.Play();
    }
	
    
    public void ResourceMusic()
    {
        // Each switch stops, swaps and replays the source, so the new clip begins from its start.
        m_aSounds.Stop();

        m_aSounds.clip = resourceMusic;
        m_aSounds.loop = true;
        m_aSounds.Play();
    }

    public void BattleMusic()
    {
        m_aSounds.Stop();

        m_aSounds.clip = battleMusic;
        m_aSounds.loop = true;
        m_aSounds.Play();
    }
    public void StopSounds()
    {
        m_aSounds.Stop();
    }
}
