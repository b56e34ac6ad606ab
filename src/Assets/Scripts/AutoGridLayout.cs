/*
 * Grid layout that sizes its cells to fill the rect. It fixes either the column count or the row
 * count, derives the other from the child count, then splits the space left after padding and
 * spacing evenly.
 */
using UnityEngine;

using UnityEngine.UI;
using UnityEngine.Events;
using UnityEngine.Serialization;

[ExecuteInEditMode ]
[AddComponentMenu("Layout/Auto Grid Layout Group", 152)]

public class AutoGridLayout : GridLayoutGroup
{
    [SerializeField]
    private bool m_IsColumn;

    [SerializeField]
    private int m_Column = 1;

    [SerializeField]
    private int m_Row = 1;


    /// <summary>
    /// Overwrites cellSize on every horizontal layout pass, so a cell size set by hand in the
    /// inspector never lasts.
    /// </summary>
    public override void CalculateLayoutInputHorizontal()
    {
        base.CalculateLayoutInputHorizontal();
        var rowCount = -1f;
        var columnCount = -1f;

        if (m_IsColumn)
        {
            columnCount = m_Column;
            // Zero or negative settings become 1 so the division below can't divide by zero.
            if (columnCount <= 0)
            {
                columnCount = 1;
            }
            // The counts are floats, so the division isn't truncated. Seven children in 3 columns
            // give 2.33, which rounds up to 3 rows.
            rowCount = Mathf.Max(1, Mathf.CeilToInt(transform.childCount / columnCount));
        }
        else
        {
            rowCount = m_Row;
            if (rowCount <= 0)
            {
                rowCount = 1;
            }
            columnCount = Mathf.Max(1, Mathf.CeilToInt(transform.childCount / rowCount));
        }

        // the minus spacing to prevent *each* cell appear the space that we don't need
        var cellHeight = (rectTransform.rect.height - ((rowCount - 1) * spacing.y) - (padding.top + padding.bottom));
        var cellWidth = (rectTransform.rect.width - ((columnCount - 1) * spacing.x) - (padding.right + padding.left));
        // With width 300, 3 columns, spacing 10 and padding 5 on each side, 300 − 20 − 10 = 270,
        // so each cell is 90 wide.
        var cellSize = new Vector2(cellWidth / columnCount, cellHeight / rowCount);
        this.cellSize = cellSize;
    }
}
