/*
 * Sizes grid cells so a chosen column count (or row count) fills the container exactly, deriving
 * the other count from the child count, and sets cellSize each horizontal layout pass after the
 * base grid input is gathered.
 */
using UnityEngine;
using UnityEngine.UI;

[ExecuteInEditMode]
[AddComponentMenu("Layout/Auto Grid Layout Group", 152)]
public class AutoGridLayout : GridLayoutGroup
{
    [SerializeField]
    private bool m_IsColumn;
    [SerializeField]
    private int m_Column = 1;
    [SerializeField]
    private int m_Row = 1;

    public override void CalculateLayoutInputHorizontal()
    {
        base.CalculateLayoutInputHorizontal();
        float column = -1;
        float row = -1;

        if (m_IsColumn)
        {
            column = m_Column;
            if (column <= 0)
            {
                column = 1;
            }
            // Float division then ceiling: 7 children over 3 columns gives 3 rows; no children
            // gives 0, raised to 1.
            row = Mathf.CeilToInt(transform.childCount / column);
            if (row <= 0)
            {
                row = 1;
            }
        }
        else
        {
            row = m_Row;
            if (row <= 0)
            {
                row = 1;
            }
            column = Mathf.CeilToInt(transform.childCount / row);
            if (column <= 0)
            {
                column = 1;
            }
        }       

        float height = rectTransform.rect.height - ((row - 1) * spacing.y) - (padding.top + padding.bottom);
        // Gaps between cells and padding are removed first; width 300, 3 columns, spacing 10 gives
        // (300-20)/3 ≈ 93.3 per cell.
        float width = rectTransform.rect.width - ((column - 1) * spacing.x) - (padding.right + padding.left);

        Vector2 size = new Vector2(width / column, height / row);

        cellSize = size;
    }
}
