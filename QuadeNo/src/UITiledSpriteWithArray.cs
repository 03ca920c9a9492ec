using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// A sprite drawn once at each of a list of cells, each cell the size of the sprite's own scale
/// (the calendar draws its day tiles with it).
/// </summary>
public class UITiledSpriteWithArray : UISprite
{
    public List<Vector2> points = new List<Vector2>();

    /// <summary>
    /// Adds a tile at the cell (column, row).
    /// </summary>
    public void AddPoint(Vector2 point)
    {
        points.Add(point);
    }
}
