using UnityEngine;
using System.Collections.Generic;

/* this class generates the world, including the boundaries for the play area,
 * and the background image that is added to the world.
 */
public class WorldController : MonoBehaviour {
    //world elements
    [SerializeField]
    private GameObject m_treeWallPrefab;

    [SerializeField]
    private GameObject m_fenceObjectPrefab;

    [SerializeField]
    private GameObject m_backgroundPrefab;
    private GameObject m_background;

    //bounds of the background image
    private Bounds m_bounds;

    //physics wall size for instantiating walls in the world
    private Vector2 m_wallBoundsX;
    private Vector2 m_wallBoundsY;

    //number of walls on each screen edge
    private Vector2 m_wallCount;

    //edge of screen for instantiating the walls
    private float m_screenLeft;
    private float m_screenRight;
    private float m_screenTop;
    private float m_screenBottom;

    Vector2 m_usableSize;

    //list with all the walls in it
    List<GameObject> m_walls = new List<GameObject>();

    private GameObject m_fence;
    private Vector2 m_fenceSize;
    private Bounds m_fenceBounds;

    //method to be called by the level controller to start the initialisation
    public void SC_Start()
    {
        //retrive the screen resolution
        Vector2 resolution = GameState.game.ScreenSize;

        //instantiate a temporary wall to measure its size
        GameObject temp = Instantiate(m_treeWallPrefab, new Vector3(0, resolution.y), Quaternion.identity) as GameObject;

        //instantiate the background image
        m_background = Instantiate(m_backgroundPrefab, new Vector3(0, 0, 8), Quaternion.identity) as GameObject;

        //set the parent as this
        m_background.transform.SetParent(this.gameObject.transform);

        //retrive the bounds and sclae based on the resolution
        m_bounds = m_background.GetComponent<SpriteRenderer>().sprite.bounds;
        Vector3 newScale = new Vector3();
        // The play area runs from -resolution to +resolution on each axis, so the sprite is
        // stretched to twice the resolution; e.g. resolution.x 8 on a 4-unit sprite gives scale 4.
        newScale.x = (resolution.x * 2) / m_bounds.size.x;
        newScale.y = (resolution.y * 2) / m_bounds.size.y;
        newScale.z = 0;
        m_background.transform.localScale = newScale;

        //instantiate the fence for the base
        m_fence = Instantiate(m_fenceObjectPrefab, new Vector3(0, 0, 0), Quaternion.identity) as GameObject;
        m_fence.transform.SetParent(this.gameObject.transform);

        m_fenceBounds = m_fence.GetComponent<SpriteRenderer>().sprite.bounds;
        // newScale is reused here: x becomes a fixed width, y fits the full height, and z stays 0
        // from the background.
        newScale.x = 0.3f;
        newScale.y = (resolution.y * 2) / m_fenceBounds.size.y;
        m_fence.transform.localScale = newScale;

        //store the wall bounds size
        m_wallBoundsX = temp.GetComponent<BoxCollider2D>().size * 0.2f;
        m_wallBoundsY = temp.GetComponent<BoxCollider2D>().size * 0.2f;
        // The prefab copy was only needed for measuring, so it is removed once its size has been
        // read.
        Destroy(temp);

        //calculate the number of walls on a screen edge and add 2
        m_wallCount.x = (int)((resolution.x * 2) / m_wallBoundsX.x) + 2;
        // Side walls are rotated 90 degrees, so their spacing also uses the length component x.
        m_wallCount.y = (int)((resolution.y * 2) / m_wallBoundsY.x) + 2;

        //based on wall bounds and screen resolution calculate the screen edges
        m_screenLeft = (-resolution.x + (m_wallBoundsX.y / 3));
        m_screenRight = (resolution.x - (m_wallBoundsX.y / 3));
        m_screenBottom = (-resolution.y + (m_wallBoundsY.y / 3));
        m_screenTop = (resolution.y - (m_wallBoundsY.y / 3));

        // The left and top edges are moved inward by half a wall thickness; this pair is what
        // GetUsableRegion returns.
        m_usableSize.x = m_screenLeft + (m_wallBoundsX.y / 2);
        m_usableSize.y = m_screenTop - (m_wallBoundsX.y / 2);

        /* now it is necessary to set the actual starting position of the
         * 4 walls, this is randomly done, based on the axis
         * so for instance the left wall will go from the left screen edge
         * to slighty off the top of the screen, and the right top will 
         * start slightly off the left of the screen and end off screen
         * right to allow the player to move in from a random direction
         */
        //setup some floats that will be used below to setup the starting pos
        float pX = Random.Range(0, m_wallBoundsX.x * 0.8f);
        pX = m_screenLeft - pX;
        float pX2 = Random.Range(0, m_wallBoundsX.x * 0.8f);
        pX2 = m_screenLeft - pX2;

        float pY = Random.Range(0, m_wallBoundsY.x * 0.8f);
        pY = m_screenTop + pY;
        float pY2 = Random.Range(0, m_wallBoundsY.x * 0.8f);
        pY2 = m_screenTop + pY2;

        //this runs 2 walls at a time
        for (int n = 0; n < m_wallCount.x; n++)
        {
            //top wall
            m_walls.Add(Instantiate(m_treeWallPrefab, new Vector3(pX, m_screenTop, 0), Quaternion.identity) as GameObject);
            //set the base element as the parent
            m_walls[m_walls.Count - 1].transform.SetParent(this.gameObject.transform);
            m_walls[m_walls.Count - 1].name = "WallTop";

            //bottom wall
            m_walls.Add(Instantiate(m_treeWallPrefab, new Vector3(pX2, m_screenBottom, 0), Quaternion.identity) as GameObject);
            //set the base element as the parent
            m_walls[m_walls.Count - 1].transform.SetParent(this.gameObject.transform);
            m_walls[m_walls.Count - 1].name = "WallBottom";

            //move the x position based on the wall size to determin the next wall starting pos
            pX += m_wallBoundsX.x;
            pX2 += m_wallBoundsX.x;
        }

        for (int n = 0; n < m_wallCount.y; n++)
        {
            //left wall
            m_walls.Add(Instantiate(m_treeWallPrefab, new Vector3(m_screenLeft, pY, 0), Quaternion.Euler(0, 0, 90)) as GameObject);
            //set the base element as the parent
            m_walls[m_walls.Count - 1].transform.SetParent(this.gameObject.transform);
            m_walls[m_walls.Count - 1].name = "WallLeft";

            //right wall
            m_walls.Add(Instantiate(m_treeWallPrefab, new Vector3(m_screenRight, pY2, 0), Quaternion.Euler(0, 0, 90)) as GameObject);
            //set the base element as the parent
            m_walls[m_walls.Count - 1].transform.SetParent(this.gameObject.transform);
            m_walls[m_walls.Count - 1].name = "WallRight";

            //move the y position based on the wall size to determin the next wall starting pos
            pY -= m_wallBoundsY.x;
            pY2 -= m_wallBoundsY.x;
        }
    }

    public Vector2 GetUsableRegion()
    {
        return m_usableSize;
    }

    //method to be called by the level controller to update
    public void SC_Update()
    {
    }

    public void RemoveFence()
    {
        Object.DestroyObject(m_fence);
    }
}
