/*
 * Optionally resizes a GridLayoutGroup once, at Awake, so its cells fill the grid area with as
 * little leftover space as possible. Awake records the layout's starting cell size and spacing.
 * CalculateGridLayout then uses CalculateBestCellRatio to search scaled cell sizes along one axis,
 * scales the cell proportionally, spreads the leftover area into equal spacing and padding, and
 * writes the row or column count into the layout's constraint.
 */
using UnityEngine;
using UnityEngine.UI;

namespace MileRa
{
    public abstract class ListBehaviour : MonoBehaviour
    {
        [SerializeField]
        private bool fitToSize = false;
        [SerializeField]
        private GridLayoutData gridLayoutData;

        private Vector2 startCellSize = Vector2.zero;
        private Vector2 startCellSpacing = Vector2.zero;

        protected virtual void Awake()
        {
            // Runs only when fitToSize is set and both the grid area and the layout are assigned;
            // otherwise the layout keeps its inspector values.
            if (fitToSize && gridLayoutData.gridArea && gridLayoutData.gridLayout)
            {
                startCellSize = gridLayoutData.gridLayout.cellSize;
                startCellSpacing = gridLayoutData.gridLayout.spacing;

                CalculateGridLayout();
            }
        }

        private void CalculateGridLayout()
        {
            if (gridLayoutData.gridArea && gridLayoutData.gridLayout)
            {
                RectTransform gridArea = gridLayoutData.gridArea;
                GridLayoutGroup gridLayout = gridLayoutData.gridLayout;

                Vector2 cellSize = startCellSize;
                float gridWidth = gridArea.rect.width;
                float gridHeight = gridArea.rect.height;

                // Spacing is reduced by lessSpacing and clamped to zero on each axis.
                Vector2 cellSpacing = Vector2.Max(startCellSpacing - gridLayoutData.lessSpacing, Vector2.zero);

                int rows = 0;
                int columns = 0;

                if (gridLayoutData.fitToVertical)
                {
                    float bestCellSize;
                    float bestRows = CalculateBestCellRatio(cellSize.y, gridArea.rect.height, cellSpacing.y, out bestCellSize);
                    // Both axes are scaled by the chosen size over the start size, minus one: a
                    // 100x50 cell with a best height of 48 becomes 96x48, then 95x47.
                    gridLayout.cellSize = cellSize * bestCellSize / cellSize.y - Vector2.one;

                    rows = (int)bestRows;
                    // The other axis count is how many scaled cells plus spacing fit, truncated.
                    columns = (int)(gridWidth / (gridLayout.cellSize.x + cellSpacing.x));
                }
                else
                {
                    float bestCellSize;
                    float bestColumns = CalculateBestCellRatio(cellSize.x, gridArea.rect.width, cellSpacing.x, out bestCellSize);
                    gridLayout.cellSize = cellSize * bestCellSize / cellSize.x - Vector2.one;

                    rows = (int)(gridHeight / (gridLayout.cellSize.y + cellSpacing.y));
                    columns = (int)bestColumns;
                }

                Vector2 spacing = gridLayout.spacing;
                if (gridLayoutData.fitToHorizontal)
                {
                    // The leftover width is split into columns + 1 equal gaps, at both edges and
                    // between cells: width 500 with five 95-wide cells gives 25 / 6 ≈ 4.17, and
                    // the padding becomes 4.
                    float spaceX = (gridArea.rect.width - gridLayout.cellSize.x * columns) / (columns + 1);
                    spacing.x = spaceX;

                    gridLayout.padding.left = (int)spaceX;
                    gridLayout.padding.right = (int)spaceX;
                }

                if (gridLayoutData.fitToVertical)
                {
                    float spaceY = (gridArea.rect.height - gridLayout.cellSize.y * rows) / (rows + 1);
                    spacing.y = spaceY;

                    gridLayout.padding.top = (int)spaceY;
                    gridLayout.padding.bottom = (int)spaceY;
                }


                gridLayout.spacing = spacing;

                // Only fixed row or column constraints are updated; a flexible layout keeps its
                // constraint count.
                if (gridLayout.constraint == GridLayoutGroup.Constraint.FixedRowCount)
                {
                    gridLayout.constraintCount = rows;
                }
                else if (gridLayout.constraint == GridLayoutGroup.Constraint.FixedColumnCount)
                {
                    gridLayout.constraintCount = columns;
                }
            }
        }

        /// <summary>
        /// Tries every whole cell size from minCellScale to maxCellScale times the start size and
        /// keeps the one where gridSize / (size + spacing) has the smallest fractional part. For a
        /// grid of 300, spacing 10 and start 50, sizes 45 to 55 are tried, and 50 gives exactly
        /// 5.0, so it wins. Ties keep the smaller size. The fractional count is returned.
        /// </summary>
        private float CalculateBestCellRatio(float startCellSize, float gridSize, float minCellSpacing, out float bestCellSize)
        {
            bestCellSize = startCellSize;
            float bestRows = gridSize / startCellSize;
            float bestRemainder = float.MaxValue;

            // Both bounds are truncated to integers; if the range is empty, the start size is
            // returned with gridSize / startCellSize.
            for (int cellSize = (int)(gridLayoutData.minCellScale * startCellSize), maxCellSize = (int)(gridLayoutData.maxCellScale * startCellSize); cellSize <= maxCellSize; cellSize++)
            {
                float rows = gridSize / (cellSize + minCellSpacing);
                float remainder = rows - (int)rows;

                if (remainder < bestRemainder)
                {
                    bestCellSize = cellSize;
                    bestRows = rows;
                    bestRemainder = remainder;
                }
            }
            return bestRows;
        }

        /// <summary>
        /// Serializable so the grid settings are edited in the inspector; fitToVertical also
        /// selects which axis the size search runs on.
        /// </summary>
        [System.Serializable]
        private class GridLayoutData
        {
            public RectTransform gridArea;
            public GridLayoutGroup gridLayout;
            public float minCellScale = .9f;
            public float maxCellScale = 1.1f;
            public Vector2 lessSpacing = Vector2.zero;
            public Vector2 moreSpacing = Vector2.zero;
            public bool fitToHorizontal = true;
            public bool fitToVertical = true;
        }
    }


}
