using UnityEngine;

public class MenuMusic : MonoBehaviour
{
    private AudioSource m_menuSource;

    public AudioClip m_menuMusic;

	// Use this for initialization
	void Start ()
    {
        m_menuSource = GetComponent<AudioSource>();

        m_menuSource.Stop();

        m_menuSource.clip = m_menuMusic;
        m_menuSource.loop = true;
        m_menuSource.Play();
	}
	
	// Update is called once per frame
	void Update ()
    {
        
	}
}
