/*
 * Plays voice lines on one AudioSource as one-shots, so a new line overlaps any line still
 * sounding instead of cutting it off. SC_Start must run first, because it is the only code that
 * fills m_aSource; a play call before it hits a null source and throws. Announcer lines and each
 * character's single-take actions map one method to one clip. Actions recorded in three takes
 * (hit, lose, stone, water, win, wood) pick a take at random through the shared randomSeed and
 * seed fields, using the same draw-and-switch pattern in every such method.
 */
using UnityEngine;

public class Voices : MonoBehaviour
{

    private AudioSource m_aSource;

    public AudioClip doubleKill;
    public AudioClip tripleKill;
    public AudioClip unbelieveable;

    /// <summary>
    /// Selrelia has single takes for dash, fire, ability, intro, melee, power-up and shield, and
    /// three numbered takes for each of the other six actions, which are picked at random.
    /// </summary>
    public AudioClip selreliaDash;
    public AudioClip selreliaFire;
    public AudioClip selreliaGettingAbility;
    public AudioClip selreliaHit1;
    public AudioClip selreliaHit2;
    public AudioClip selreliaHit3;
    public AudioClip selreliaIntro;
    public AudioClip selreliaLose1;
    public AudioClip selreliaLose2;
    public AudioClip selreliaLose3;
    public AudioClip selreliaMelee;
    public AudioClip selreliaPowerUp;
    public AudioClip selreliaShield;
    public AudioClip selreliaStone1;
    public AudioClip selreliaStone2;
    public AudioClip selreliaStone3;
    public AudioClip selreliaWater1;
    public AudioClip selreliaWater2;
    public AudioClip selreliaWater3;
    public AudioClip selreliaWin1;
    public AudioClip selreliaWin2;
    public AudioClip selreliaWin3;
    public AudioClip selreliaWood1;
    public AudioClip selreliaWood2;
    public AudioClip selreliaWood3;

    /// <summary>
    /// Matt's clips use the same layout and naming as Selrelia's and feed the Matt methods.
    /// </summary>
    public AudioClip mattDash;
    public AudioClip mattFire;
    public AudioClip mattGettingAbility;
    public AudioClip mattHit1;
    public AudioClip mattHit2;
    public AudioClip mattHit3;
    public AudioClip mattIntro;
    public AudioClip mattLose1;
    public AudioClip mattLose2;
    public AudioClip mattLose3;
    public AudioClip mattMelee;
    public AudioClip mattPowerUp;
    public AudioClip mattShield;
    public AudioClip mattStone1;
    public AudioClip mattStone2;
    public AudioClip mattStone3;
    public AudioClip mattWater1;
    public AudioClip mattWater2;
    public AudioClip mattWater3;
    public AudioClip mattWin1;
    public AudioClip mattWin2;
    public AudioClip mattWin3;
    public AudioClip mattWood1;
    public AudioClip mattWood2;
    public AudioClip mattWood3;
    

    /// <summary>
    /// These are scratch values for the random take pickers: randomSeed holds the float draw and
    /// seed its rounded-up whole number. Each picker overwrites both before reading them, so
    /// nothing carries over between calls.
    /// </summary>
    private float randomSeed;
    private int seed;



	// Use this for initialization
	void Start ()
    {
	    
	}
    /// <summary>
    /// Caches the AudioSource on this same GameObject; if none is attached, m_aSource is left
    /// without a usable source and later play calls fail.
    /// </summary>
    public void SC_Start()
    {
        m_aSource = GetComponent<AudioSource>();
    }

    /// <summary>
    /// The three announcer methods make no random choice and play exactly the Inspector-assigned
    /// clip each time.
    /// </summary>
    public void DoubleKill()
    {
        m_aSource.PlayOneShot(doubleKill);
    }

    public void TripleKill()
    {
        m_aSource.PlayOneShot(tripleKill);
    }

    public void Unbelieveable()
    {
        m_aSource.PlayOneShot(unbelieveable);
    }

    /// <summary>
    /// Single-take Selrelia actions (dash, fire, ability gain, intro, melee, power-up, shield) each
    /// play their one clip with no choice.
    /// </summary>
    public void SelreliaDash()
    {
        m_aSource.PlayOneShot(selreliaDash);
    }

    public void SelreliaFire()
    {
        m_aSource.PlayOneShot(selreliaFire);
    }

    public void SelreliaGettingAbility()
    {
        m_aSource.PlayOneShot(selreliaGettingAbility);
    }

    /// <summary>
    /// Random.Range on floats includes both ends, so the draw lies from 1.0 to 4.0, and Mathf.Ceil
    /// turns it into 1, 2, 3 or 4. Worked through: 1.3 becomes 2 and plays take 2, 2.7 becomes 3
    /// and plays take 3, and 3.6 becomes 4 and falls to default, which plays take 1. Only an exact
    /// 1.0 reaches case 1, so each take gets about a third of calls.
    /// </summary>
    public void SelreliaHit()
    {
        randomSeed = Random.Range(1.0f, 4.0f);
        // The cast is exact, because Ceil already returns a whole-valued float.
        seed = (int) Mathf.Ceil(randomSeed);

        switch (seed)
        {
            case 1 :
            {
                m_aSource.PlayOneShot(selreliaHit1);
            }
            break;
            case 2:
            {
                m_aSource.PlayOneShot(selreliaHit2);
            }
            break;
            case 3:
            {
                m_aSource.PlayOneShot(selreliaHit3);
            }
            break;
            // Default catches seed 4, which has no case of its own, and sends it to take 1.
            default:
            {
                m_aSource.PlayOneShot(selreliaHit1);
            }
            break;
        }
        
    }

    public void SelreliaIntro()
    {
        m_aSource.PlayOneShot(selreliaIntro);
    }

    /// <summary>
    /// This is the same take picker as SelreliaHit; a draw of 3.2 rounds up to 4 and plays
    /// selreliaLose1 through the default branch.
    /// </summary>
    public void SelreliaLose()
    {
        randomSeed = Random.Range(1.0f, 4.0f);
        seed = (int)Mathf.Ceil(randomSeed);

        switch (seed)
        {
            case 1:
                {
                    m_aSource.PlayOneShot(selreliaLose1);
                }
                break;
            case 2:
                {
                    m_aSource.PlayOneShot(selreliaLose2);
                }
                break;
            case 3:
                {
                    m_aSource.PlayOneShot(selreliaLose3);
                }
                break;
            default:
                {
                    m_aSource.PlayOneShot(selreliaLose1);
                }
                break;
        }
    }

    public void SelreliaMelee()
    {
        m_aSource.PlayOneShot(selreliaMelee);
    }

    public void SelreliaPowerUp()
    {
        m_aSource.PlayOneShot(selreliaPowerUp);
    }

    public void SelreliaShield()
    {
        m_aSource.PlayOneShot(selreliaShield);
    }

    /// <summary>
    /// Picks one of the three stone takes; for example, 2.05 rounds up to 3 and plays
    /// selreliaStone3.
    /// </summary>
    public void SelreliaStone()
    {
        randomSeed = Random.Range(1.0f, 4.0f);
        seed = (int)Mathf.Ceil(randomSeed);

        switch (seed)
        {
            case 1:
                {
                    m_aSource.PlayOneShot(selreliaStone1);
                }
                break;
            case 2:
                {
                    m_aSource.PlayOneShot(selreliaStone2);
                }
                break;
            case 3:
                {
                    m_aSource.PlayOneShot(selreliaStone3);
                }
                break;
            default:
                {
                    m_aSource.PlayOneShot(selreliaStone1);
                }
                break;
        }
    }

    /// <summary>
    /// Picks one of the three water takes; 1.5 rounds up to 2, which gives selreliaWater2.
    /// </summary>
    public void SelreliaWater()
    {
        randomSeed = Random.Range(1.0f, 4.0f);
        seed = (int)Mathf.Ceil(randomSeed);

        switch (seed)
        {
            case 1:
                {
                    m_aSource.PlayOneShot(selreliaWater1);
                }
                break;
            case 2:
                {
                    m_aSource.PlayOneShot(selreliaWater2);
                }
                break;
            case 3:
                {
                    m_aSource.PlayOneShot(selreliaWater3);
                }
                break;
            default:
                {
                    m_aSource.PlayOneShot(selreliaWater1);
                }
                break;
        }
    }

    /// <summary>
    /// Chooses a victory take. Ceil gives more than 3 only for draws over 3.0, and all of those
    /// land in default and play selreliaWin1.
    /// </summary>
    public void SelreliaWin()
    {
        randomSeed = Random.Range(1.0f, 4.0f);
        seed = (int)Mathf.Ceil(randomSeed);

        switch (seed)
        {
            case 1:
                {
                    m_aSource.PlayOneShot(selreliaWin1);
                }
                break;
            case 2:
                {
                    m_aSource.PlayOneShot(selreliaWin2);
                }
                break;
            case 3:
                {
                    m_aSource.PlayOneShot(selreliaWin3);
                }
                break;
            default:
                {
                    m_aSource.PlayOneShot(selreliaWin1);
                }
                break;
        }
    }

    /// <summary>
    /// Wood take picker; 1.0001 rounds up to 2, so case 1 is reached only by the exact lower bound.
    /// </summary>
    public void SelreliaWood()
    {
        randomSeed = Random.Range(1.0f, 4.0f);
        seed = (int)Mathf.Ceil(randomSeed);

        switch (seed)
        {
            case 1:
                {
                    m_aSource.PlayOneShot(selreliaWood1);
                }
                break;
            case 2:
                {
                    m_aSource.PlayOneShot(selreliaWood2);
                }
                break;
            case 3:
                {
                    m_aSource.PlayOneShot(selreliaWood3);
                }
                break;
            default:
                {
                    m_aSource.PlayOneShot(selreliaWood1);
                }
                break;
        }
    }

    /// <summary>
    /// Matt's methods mirror Selrelia's one for one but read the matt-prefixed clip fields, so
    /// changing one character's methods leaves the other's behaviour unchanged.
    /// </summary>
    public void MattDash()
    {
        m_aSource.PlayOneShot(mattDash);
    }

    public void MattFire()
    {
        m_aSource.PlayOneShot(mattFire);
    }

    public void MattGettingAbility()
    {
        m_aSource.PlayOneShot(mattGettingAbility);
    }

    /// <summary>
    /// Same three-way draw as SelreliaHit, over mattHit1 to mattHit3; 2.4 rounds up to 3 and plays
    /// mattHit3.
    /// </summary>
    public void MattHit()
    {
        randomSeed = Random.Range(1.0f, 4.0f);
        seed = (int)Mathf.Ceil(randomSeed);

        switch (seed)
        {
            case 1:
                {
                    m_aSource.PlayOneShot(mattHit1);
                }
                break;
            case 2:
                {
                    m_aSource.PlayOneShot(mattHit2);
                }
                break;
            case 3:
                {
                    m_aSource.PlayOneShot(mattHit3);
                }
                break;
            default:
                {
                    m_aSource.PlayOneShot(mattHit1);
                }
                break;
        }
    }

    public void MattIntro()
    {
        m_aSource.PlayOneShot(mattIntro);
    }

    /// <summary>
    /// A draw of exactly 4.0 rounds to 4 and plays mattLose1 through default, as does any draw
    /// above 3.0.
    /// </summary>
    public void MattLose()
    {
        randomSeed = Random.Range(1.0f, 4.0f);
        seed = (int)Mathf.Ceil(randomSeed);

        switch (seed)
        {
            case 1:
                {
                    m_aSource.PlayOneShot(mattLose1);
                }
                break;
            case 2:
                {
                    m_aSource.PlayOneShot(mattLose2);
                }
                break;
            case 3:
                {
                    m_aSource.PlayOneShot(mattLose3);
                }
                break;
            default:
                {
                    m_aSource.PlayOneShot(mattLose1);
                }
                break;
        }
    }

    public void MattMelee()
    {
        m_aSource.PlayOneShot(mattMelee);
    }

    public void MattPowerUp()
    {
        m_aSource.PlayOneShot(mattPowerUp);
    }

    public void MattShield()
    {
        m_aSource.PlayOneShot(mattShield);
    }

    /// <summary>
    /// Stone take picker for Matt; 1.9 rounds up to 2 and plays mattStone2.
    /// </summary>
    public void MattStone()
    {
        randomSeed = Random.Range(1.0f, 4.0f);
        seed = (int)Mathf.Ceil(randomSeed);

        switch (seed)
        {
            case 1:
                {
                    m_aSource.PlayOneShot(mattStone1);
                }
                break;
            case 2:
                {
                    m_aSource.PlayOneShot(mattStone2);
                }
                break;
            case 3:
                {
                    m_aSource.PlayOneShot(mattStone3);
                }
                break;
            default:
                {
                    m_aSource.PlayOneShot(mattStone1);
                }
                break;
        }
    }

    /// <summary>
    /// Water take picker; 2.9 rounds up to 3 and plays mattWater3.
    /// </summary>
    public void MattWater()
    {
        randomSeed = Random.Range(1.0f, 4.0f);
        seed = (int)Mathf.Ceil(randomSeed);

        switch (seed)
        {
            case 1:
                {
                    m_aSource.PlayOneShot(mattWater1);
                }
                break;
            case 2:
                {
                    m_aSource.PlayOneShot(mattWater2);
                }
                break;
            case 3:
                {
                    m_aSource.PlayOneShot(mattWater3);
                }
                break;
            default:
                {
                    m_aSource.PlayOneShot(mattWater1);
                }
                break;
        }
    }

    /// <summary>
    /// Victory take picker. Each call draws independently, so the same take can play twice in a
    /// row.
    /// </summary>
    public void MattWin()
    {
        randomSeed = Random.Range(1.0f, 4.0f);
        seed = (int)Mathf.Ceil(randomSeed);

        switch (seed)
        {
            case 1:
                {
                    m_aSource.PlayOneShot(mattWin1);
                }
                break;
            case 2:
                {
                    m_aSource.PlayOneShot(mattWin2);
                }
                break;
            case 3:
                {
                    m_aSource.PlayOneShot(mattWin3);
                }
                break;
            default:
                {
                    m_aSource.PlayOneShot(mattWin1);
                }
                break;
        }
    }

    /// <summary>
    /// Wood take picker; 3.5 rounds up to 4 and plays mattWood1 through default. This is the last
    /// of the twelve three-take pickers, which all share the seed fields.
    /// </summary>
    public void MattWood()
    {
        randomSeed = Random.Range(1.0f, 4.0f);
        seed = (int)Mathf.Ceil(randomSeed);

        switch (seed)
        {
            case 1:
                {
                    m_aSource.PlayOneShot(mattWood1);
                }
                break;
            case 2:
                {
                    m_aSource.PlayOneShot(mattWood2);
                }
                break;
            case 3:
                {
                    m_aSource.PlayOneShot(mattWood3);
                }
                break;
            default:
                {
                    m_aSource.PlayOneShot(mattWood1);
                }
                break;
        }
    }



}
