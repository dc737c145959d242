/*
 * Covers the bounding box of a 2D collider with a grid of randomly chosen sprite tiles, parented
 * to an optional container. Fill first checks that the tile set is non-empty and that its tiles
 * share one size. It then clears the container and lays tiles out row by row from the box's
 * top-left corner. Each tile may be flipped at random on either axis, every second row is shifted
 * sideways, and tiles whose sprite bounds miss the box are destroyed.
 */
using UnityEngine;

public class TileFiller : MonoBehaviour
{
    //collider we're filling
    public Collider2D fillCollider;
    public TileSet tilePrefabs;
    public GameObject container;

    /// <summary>
    /// The shift is this fraction of tile height, not width: 0.3 with 1-unit-tall tiles moves a row
    /// 0.3 units right.
    /// </summary>
    public float rowOffset = .3f;
    public bool randomXFlip = true;
    public bool randomYFlip = true;

    // Use this for initialization
    void Start()
    {

    }


    public void Clear()
    {
        if (container != null)
        {
            // Destroying children while enumerating the transform can skip some, so the outer loop
            // repeats until none remain.
            while (container.transform.childCount > 0)
            {
                foreach (Transform child in container.transform)
                {
                    DestroyImmediate(child.gameObject);
                }
            }
        }
    }


    /// <summary>
    /// Returns false when the set is empty or any tile's extents differ from the first tile's,
    /// since FillBounds sizes the grid from the first tile alone.
    /// </summary>
    bool ValidateTileSet()
    {
        bool result = true;

        if (tilePrefabs == null || tilePrefabs.Length == 0)
        {
            Debug.LogError("Tile Prefabs cannot be empty");
            result = false;
            return result;
        }

        Vector2 prefabSize = new Vector2(tilePrefabs[0].bounds.extents.x, tilePrefabs[0].bounds.extents.y);

        for (int x = 0; x < tilePrefabs.Length; x++)
        {
            if (tilePrefabs[x].bounds.extents.x != prefabSize.x || tilePrefabs[x].bounds.extents.y != prefabSize.y)
            {
                Debug.Log("All Tile Prefabs should be the same size");
                result = false;
                break;
            }
        }

        return result;
    }

    void FillBounds(Bounds fillBounds)
    {
        if (container != null)
        {
            container.transform.position = fillBounds.center;
        }

        Vector2 tileSize = new Vector2(tilePrefabs[0].bounds.extents.x * 2, tilePrefabs[0].bounds.extents.y * 2);

        //start at the top left of the fill zone and offset 1/2 of the tile size so the origin is the top left corner
        Vector2 startPosition = new Vector2(fillBounds.min.x + tileSize.x / 2, fillBounds.max.y - tileSize.y / 2);

        // Counts round to the nearest tile: a 7-unit box with 2-unit tiles gives 3.5, rounded to
        // 4, so the last column can overhang the edge.
        int columns = Mathf.RoundToInt((fillBounds.extents.x * 2) / tileSize.x);
        int rows = Mathf.RoundToInt((fillBounds.extents.y * 2) / tileSize.y);

        float curRowOffset = tileSize.y * rowOffset;

        float xScale = 1;
        float yScale = 1;

        for (int row = 0; row < rows; row++)
        {
            for (int column = 0; column < columns; column++)
            {
                GameObject go = Instantiate(tilePrefabs[GetRandomTileIndex()].gameObject);
                go.transform.position = new Vector3(startPosition.x, startPosition.y);
                go.transform.localScale = new Vector3(xScale, yScale);
                if (container != null)
                {
                    go.transform.parent = container.transform;
                }

                SpriteRenderer spriteRenderer = go.GetComponent<SpriteRenderer>();

                if (randomXFlip)
                {
                    spriteRenderer.flipX = RandomBool();
                }

                if (randomYFlip)
                {
                    spriteRenderer.flipY = RandomBool();
                }

                //if this tile isnt in the collider bounds, destroy it
                if (!fillBounds.Intersects(spriteRenderer.bounds))
                {
                    // Tiles are placed before this test, so one lying wholly outside the box is
                    // removed at once.
                    DestroyImmediate(go);
                }
                //move 1 tile to the right
                startPosition.x += tileSize.x;
            }

            //move 1 tile down
            startPosition.y -= tileSize.y;

            //reset to the left of the room
            startPosition.x = fillBounds.min.x + tileSize.x / 2;

            //offset every other row
            if ((row % 2) == 0)
            {
                // Applied after the reset when the finished row is even, so the second, fourth and
                // later alternate rows start shifted right.
                startPosition.x += curRowOffset;
            }
        }
    }

    //main fill function
    public void Fill()
    {
        // Validation runs before Clear, so an invalid set leaves the previous fill in place.
        if (!ValidateTileSet())
        {
            return;
        }

        Clear();
        FillBounds(fillCollider.bounds);
    }

    bool RandomBool()
    {
        // The integer overload excludes the maximum, so this gives 0 or 1 with equal chance.
        return Random.Range(0, 2) == 1;
    }

    int GetRandomTileIndex()
    {
        // The exclusive upper bound keeps the index between 0 and Length - 1.
        return Random.Range(0, tilePrefabs.Length);
    }

    // Update is called once per frame
    void Update()
    {

    }

}
