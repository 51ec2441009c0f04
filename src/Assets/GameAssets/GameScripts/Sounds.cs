/*
 * Plays sound effects as one-shots on a single AudioSource, so effects overlap instead of
 * replacing one another; each public method plays one Inspector-assigned clip. SC_Start must run
 * before any of them, because Start leaves the source unset.
 */
using UnityEngine;

public class Sounds : MonoBehaviour
{
    private AudioSource m_aSounds;

    public AudioClip fireLoop;
    public AudioClip levelUp;
    public AudioClip Cauldren;
    public AudioClip collectStone;
    public AudioClip swingSword;
    public AudioClip walking;
    public AudioClip collectWater;
    public AudioClip collectWood;


    // Use this for initialization
    void Start ()
    {
    }

    /// <summary>
    /// Caches this object's AudioSource; until this runs, m_aSounds is null and every play method
    /// throws.
    /// </summary>
    public void SC_Start()
    {
        m_aSounds = GetComponent<AudioSource>();
    }
	
    public void FireLoop()
    {
        m_aSounds.PlayOneShot(fireLoop);
    }
    
    public void LevelUp()
    {
        m_aSounds.PlayOneShot(levelUp);
    }

    public void CauldrenAudio()
    {
        m_aSounds.PlayOneShot(Cauldren);
    }

    public void CollectStone()
    {
        m_aSounds.PlayOneShot(collectStone);
    }

    public void SwingSword()
    {
        m_aSounds.PlayOneShot(swingSword);
    }

    public void Walking()
    {
        m_aSounds.PlayOneShot(walking);
    }

    public void CollectWater()
    {
        m_aSounds.PlayOneShot(collectWater);
    }

    public void CollectWood()
    {
        m_aSounds.PlayOneShot(collectWood);
    }

    void StopSounds()
    {
        m_aSounds.Stop();
    }
    

}
