/*
 * Lays children out as a two-column form: children at even indexes fill the first column and odd
 * ones the second, each pair sharing one row. Measuring sizes the first column to its widest
 * child, gives the second column the width that is left and records each row's height; arranging
 * reuses those row heights and that first-column width, so it relies on WPF measuring before it
 * arranges.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace ExportUI.Extensions
{
    public class AutoGrid : Panel
    {
        public static readonly DependencyProperty RowSpacingProperty =
            DependencyProperty.Register("RowSpacing", typeof (double), typeof (AutoGrid),
                new FrameworkPropertyMetadata(0.0,
                    FrameworkPropertyMetadataOptions.AffectsArrange |
                    FrameworkPropertyMetadataOptions.AffectsMeasure));
        public double RowSpacing
        {
            get { return (double) GetValue(RowSpacingProperty); }
            set { SetValue(RowSpacingProperty, value); }
        }

        public static readonly DependencyProperty ColumnSpacingProperty =
            DependencyProperty.Register("ColumnSpacing", typeof (double), typeof (AutoGrid),
                new FrameworkPropertyMetadata(0.0,
                    FrameworkPropertyMetadataOptions.AffectsArrange |
                    FrameworkPropertyMetadataOptions.AffectsMeasure));
        public double ColumnSpacing
        {
            get { return (double) GetValue(ColumnSpacingProperty); }
            set { SetValue(ColumnSpacingProperty, value); }
        }

        private List<double> RowHeights = new List<double>();
        private double _columnWidth;

        protected override Size MeasureOverride(Size constraint)
        {
            var columnWidth = 0.0;
            var secondColumnWidth = 0.0;
            RowHeights.Clear();
            // The first pass measures the first-column children against the full constraint and
            // starts each row at that child's height.
            for (int i = 0; i < VisualChildrenCount; i += 2)
            {
                var child = Children[i];
                child.Measure(constraint);
                columnWidth = System.Math.Max(child.DesiredSize.Width, columnWidth);
                RowHeights.Add(child.DesiredSize.Height);
            }
            // Example: a 300-wide constraint, a widest first child of 80 and ColumnSpacing 10
            // leave 210 for the second column; Math.Max keeps this from going negative.
            var secondConstraintWidth = System.Math.Max(0, constraint.Width - columnWidth - ColumnSpacing);
            var secondConstraint = new Size(secondConstraintWidth, constraint.Height);
            for (int i = 1; i < VisualChildrenCount; i += 2)
            {
                var child = Children[i];
                child.Measure(secondConstraint);
                secondColumnWidth = System.Math.Max(child.DesiredSize.Width, secondColumnWidth);
                // i / 2 maps child 1 to row 0 and child 3 to row 1; a row takes the taller child
                // of its pair, so heights 20 and 25 give 25.
                RowHeights[i / 2] = System.Math.Max(RowHeights[i / 2], child.DesiredSize.Height);
            }
            _columnWidth = columnWidth;
            // Height is the sum of the rows plus spacing between them: rows 25 and 30 with
            // RowSpacing 5 give 60.
            return new Size(columnWidth + ColumnSpacing + secondColumnWidth,
                RowHeights.Sum() + System.Math.Max(0, RowHeights.Count - 1) * RowSpacing);
        }

        protected override Size ArrangeOverride(Size arrangeSize)
        {
            var y = 0.0;
            for (int i = 0; i < VisualChildrenCount; i++)
            {
                var child = Children[i];
                var height = RowHeights[i / 2];
                // The second-column child gets all of the remaining arranged width rather than its
                // measured width, and only it advances y, so a lone trailing first-column child
                // sits in its own last row.
                if (i % 2 == 0)//column 1
                {
                    var pos = new Rect(0, y, _columnWidth, height);
                    child.Arrange(pos);
                }
                else
                {
                    var pos = new Rect(_columnWidth + ColumnSpacing, y,
                        arrangeSize.Width - _columnWidth - ColumnSpacing, height);
                    child.Arrange(pos);
                    y += height;
                    y += RowSpacing;
                }
            }
            return base.ArrangeOverride(arrangeSize);
        }
    }
}
