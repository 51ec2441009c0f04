/// <summary>
/// Spawn zone grid (?) kind of design for enabling grid system for spawning items. Has the ability of being true or false. Bounds referenced by the spawner itself.
/// </summary>
public class Spawnzone //defines the zone in which the collectables can be spawn (to make sure they don't overlap, 2 units away form one another)
{
    public bool m_state;
    public float m_xpos;
    public float m_ypos;
    public int m_mat;

    public Spawnzone (bool state, float xpos, float ypos, int mat)
    {
        m_state = state;
        m_xpos = xpos;
        m_ypos = ypos;
        m_mat = mat;
    }
}
