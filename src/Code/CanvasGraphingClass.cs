/*
 * Draws a graph onto two WPF canvases: the foreground canvas holds plotted points and lines, and
 * the background canvas holds the grid, axes, axis numbers and a reference wave. Plotting methods
 * take graph coordinates and map them to pixels through the shared GraphModel (GridStep, X_Zero,
 * Y_Zero) and GraphSettings.GridNumberStep, so the model must hold the current canvas size and
 * origin before anything is drawn. Shapes whose mapped position falls outside the canvas are
 * dropped rather than clipped. Nothing is removed automatically; callers clear a canvas before
 * redrawing it, or shapes pile up.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;

namespace SineWaveCalculator.Code
{
    public class CanvasGraphingClass
    {
        /// <summary>
        /// Foreground canvas; receives the circles from PlotPoint and the lines from DrawLine when
        /// no canvas is passed.
        /// </summary>
        private Canvas MyCanvas;
        /// <summary>
        /// Background canvas; receives the grid, axes, all text and the default wave.
        /// </summary>
        private Canvas MyCanvasBackground;
        private GraphModel MyGraphModel;
        /// <summary>
        /// Gains a note each time DrawCircle skips an infinite coordinate; it starts null and only
        /// grows.
        /// </summary>
        private string Status;

        public CanvasGraphingClass(Canvas foreground, Canvas background, GraphModel model)
        {
            MyCanvas = foreground;
            MyCanvasBackground = background;
            MyGraphModel = model;
        }

        /// <summary>
        /// Picks a brush from GraphSettings.PlotColor: Sequence takes one by count, Black makes a
        /// new black brush, and any unlisted value throws.
        /// </summary>
        private SolidColorBrush GetBrush(int count = 0)
        {
            switch (GraphSettings.PlotColor)
            {
                case PlotColor.Sequence:
                    return ColorMediaTool.BrushSequence(count); 
                case PlotColor.Random:
                    break;
                case PlotColor.Black:
                    return new SolidColorBrush(ColorMediaTool.Black);
                default:
                    throw new Exception("Color type not found!");
            }

            return null;
        }

        public void PlotPoint(double x, double y)
        {
            PlotPoint(x, y, new SolidColorBrush(GraphSettings.DefaultPointColor));
        }

        public void PlotPoint(double x, double y, SolidColorBrush brush)
        {
            PlotPoint(x, y, GraphSettings.PointSize, brush);
        }

        public void PlotPoint(double x, double y, int size, SolidColorBrush brush)
        {
            // Maps graph x to pixels: scale by pixels per grid cell over the value per cell, then
            // offset by the origin. For example, with GridStep 70 and GridNumberStep 2, x = 4
            // lands 140 pixels right of X_Zero.
            x = x * MyGraphModel.GridStep / GraphSettings.GridNumberStep + MyGraphModel.X_Zero;
            // This works out to Y_Zero minus the scaled y, so larger y goes up the screen because
            // pixel y grows downward; with the same numbers, y = 2 lands 70 pixels above Y_Zero.
            y = 2 * MyGraphModel.Y_Zero - (y * MyGraphModel.GridStep / GraphSettings.GridNumberStep + MyGraphModel.Y_Zero);

            // Drops any point outside the canvas instead of adding an element that would not be
            // seen.
            if (x >= MyCanvas.ActualWidth || y >= MyCanvas.ActualHeight || x < 0 || y < 0)
                return;

            DrawCircle(x, y, size, brush);
        }

        public void DrawCircle(Ellipse circle, double x, double y)
        {
            // Converts the centre given by the caller to the top-left corner that Canvas.SetLeft
            // and SetTop expect, so the circle is centred on the point.
            x -= circle.Width / 2;
            y -= circle.Height / 2;

            Canvas.SetLeft(circle, x);
            Canvas.SetTop(circle, y);
            MyCanvas.Children.Add(circle);
        }

        public void DrawCircle(double x, double y, int size, SolidColorBrush brush)
        {
            // Skips infinite coordinates and records a note in Status instead of placing an
            // element at infinity.
            if (double.IsInfinity(x) || double.IsInfinity(y))
            {
                Status += "Vector(s) containing infinity were found and skipped.";
                return;
            }

            Ellipse circle = new Ellipse();
            circle.Height = size;
            circle.Width = size;
            circle.Fill = brush;

            DrawCircle(circle, x, y);
        }

        /// <summary>
        /// Uses the same mapping as PlotPoint but with no bounds check, returning the pixel
        /// position.
        /// </summary>
        public Point TransformPoint(double x, double y)
        {
            x = x * MyGraphModel.GridStep / GraphSettings.GridNumberStep + MyGraphModel.X_Zero;
            y = 2 * MyGraphModel.Y_Zero - (y * MyGraphModel.GridStep / GraphSettings.GridNumberStep + MyGraphModel.Y_Zero);

            return new Point(x, y);
        }

        public void DrawLine(double x1, double y1, double x2, double y2, SolidColorBrush brush)
        {
            DrawLine(x1, y1, x2, y2, MyCanvas, brush);
        }

        public void DrawLine(double x1, double y1, double x2, double y2, Canvas canvas, SolidColorBrush brush)
        {
            var p1 = TransformPoint(x1, y1);
            var p2 = TransformPoint(x2, y2);

            // If either end lies off this canvas, the whole segment is skipped with no clipping,
            // so a curve leaving the view loses its segment at the edge.
            if (p1.X >= canvas.ActualWidth || p1.Y >= canvas.ActualHeight || p1.X < 0 || p1.Y < 0)
                return;

            if (p2.X >= canvas.ActualWidth || p2.Y >= canvas.ActualHeight || p2.X < 0 || p2.Y < 0)
                return;

            Line line = new Line();
            line.Stroke = brush;
            line.X1 = p1.X;
            line.Y1 = p1.Y;
            line.X2 = p2.X;
            line.Y2 = p2.Y;

            canvas.Children.Add(line);
        }

        public void PlotText(double x, double y, string text, SolidColorBrush brush)
        {
            // Keeps a 12-pixel margin on the right and bottom so labels at the edge are not added;
            // x and y here are already pixels, not graph units.
            if (x >= MyCanvas.ActualWidth - 12 || y >= MyCanvas.ActualHeight - 12 || x < 0 || y < 0)
                return;

            DrawText(x, y, text, brush);
        }

        public void DrawText(double x, double y, string text, SolidColorBrush brush)
        {
            TextBlock textBlock = new TextBlock();
            textBlock.Text = text;
            textBlock.Foreground = brush;
            textBlock.FontFamily = GraphSettings.DefaultFontFamily;

            Canvas.SetLeft(textBlock, x);
            // Lifts the block by its rendered height so that y marks the bottom of the text.
            Canvas.SetTop(textBlock, y - textBlock.RenderSize.Height);

            // All text goes to the background canvas, so Clear on the foreground leaves the labels
            // in place.
            MyCanvasBackground.Children.Add(textBlock);
        }

        /// <summary>
        /// Clears first, then layers grid, axes and numbers in that order; later children paint
        /// over earlier ones, so the axes sit above the grid lines.
        /// </summary>
        public void DrawBackground()
        {
            ClearBackground();

            if (GraphSettings.Grid_Show)
                DrawGrid();

            if (GraphSettings.X_Axis_Show)
                DrawAxis_X();

            if (GraphSettings.Y_Axis_Show)
                DrawAxis_Y();

            if (GraphSettings.X_Axis_Numbers_Show)
                DrawAxis_X_Numbers();

            if (GraphSettings.Y_Axis_Numbers_Show)
                DrawAxis_Y_Numbers();
        }

        /// <summary>
        /// Draws light gray lines every GridStep pixels, starting from the left and top edges,
        /// across the full width and height of the background canvas.
        /// </summary>
        public void DrawGrid()
        {
            // Display vertical lines
            for (int x = 0; x < MyCanvasBackground.ActualWidth; x += MyGraphModel.GridStep)
            {
                Line line = new Line();
                line.Stroke = Brushes.LightGray;
                line.X1 = x;
                line.Y1 = 0;
                line.X2 = x;
                line.Y2 = MyCanvasBackground.ActualHeight;
                MyCanvasBackground.Children.Add(line);
            }

            // Display horizontal lines
            for (int y = 0; y < MyCanvasBackground.ActualHeight; y += MyGraphModel.GridStep)
            {
                Line line = new Line();
                line.Stroke = Brushes.LightGray;
                line.X1 = 0;
                line.Y1 = y;
                line.X2 = MyCanvasBackground.ActualWidth;
                line.Y2 = y;
                MyCanvasBackground.Children.Add(line);
            }
        }

        public void DrawAxis_X()
        {
            // Display horizontal line
            Line line = new Line();
            line.Stroke = Brushes.Gray;
            line.X1 = 0;
            // Horizontal axis at the pixel row where graph y is 0.
            line.Y1 = MyGraphModel.Y_Zero;
            line.X2 = MyCanvasBackground.ActualWidth;
            line.Y2 = MyGraphModel.Y_Zero;
            MyCanvasBackground.Children.Add(line);
        }

        public void DrawAxis_X_Numbers()
        {
            double X_Zero = MyGraphModel.X_Zero;
            // One pixel below the axis; DrawText treats this as the bottom of the label.
            double Y_Zero = MyGraphModel.Y_Zero + 1;
            SolidColorBrush BrushGray = new SolidColorBrush(Colors.Gray);

            // Labels ticks 1 to 99 on each side with i times GridNumberStep; PlotText drops the
            // ones off the canvas, so this count only needs to exceed what fits.
            for (int i = 1; i < 100; i++)
            {
                string positive = string.Format("{0}", i * GraphSettings.GridNumberStep);
                // Shifts each label left by an amount chosen from its character count so it sits
                // near its tick: one character moves 4 pixels, two move 7, three 12 and four 14.
                int move = positive.Length + 3; // Negative numbers are more left positioned

                // Set text position
                if (positive.Length == 2)
                    move = 7;

                if (positive.Length == 3)
                    move = 12;

                if (positive.Length == 4)
                    move = 14;

                PlotText(X_Zero + i * MyGraphModel.GridStep - move, Y_Zero, positive, BrushGray);
            }

            for (int i = 1; i < 100; i++)
            {
                string negative = string.Format("-{0}", i * GraphSettings.GridNumberStep);
                // The minus sign lengthens each label, so a two-character label such as -2 moves 9
                // pixels, three characters 11 and four 15.
                int move = negative.Length + 7;

                if (negative.Length == 3)
                    move = 11;

                if (negative.Length == 4)
                    move = 15;

                PlotText(X_Zero - i * MyGraphModel.GridStep - move, Y_Zero, negative, BrushGray);
            }
        }

        public void DrawAxis_Y()
        {
            // Display vertical line
            Line line = new Line();
            line.Stroke = Brushes.Gray;
            line.X1 = MyGraphModel.X_Zero;
            line.Y1 = 0;
            line.X2 = MyGraphModel.X_Zero;
            line.Y2 = MyCanvasBackground.ActualHeight;
            MyCanvasBackground.Children.Add(line);
        }

        public void DrawAxis_Y_Numbers()
        {
            // Labels start 8 pixels left of the vertical axis, then shift further left according
            // to their width.
            double X_Zero = MyGraphModel.X_Zero - 8;
            double Y_Zero = MyGraphModel.Y_Zero;
            SolidColorBrush BrushGray = new SolidColorBrush(Colors.Gray);
            // Applied to every label, positive or negative, to move it 7 pixels up from its tick.
            int moveUp = 7;

            for (int i = 1; i < 100; i++)
            {
                string positive = string.Format("{0}", i * GraphSettings.GridNumberStep);
                int moveLeft = positive.Length;

                if (positive.Length == 2)
                    moveLeft = 8;

                if (positive.Length == 3)
                    moveLeft = 16;

                if (positive.Length == 4)
                    moveLeft = 23;

                // Positive values are placed upward because pixel y shrinks going up; i = 1 sits
                // GridStep pixels above Y_Zero.
                PlotText(X_Zero - moveLeft, Y_Zero - i * MyGraphModel.GridStep - moveUp, positive, BrushGray);
            }

            for (int i = 1; i < 100; i++)
            {
                string negative = string.Format("-{0}", i * GraphSettings.GridNumberStep);
                // The minus sign widens each label: length 2 moves 8 pixels, 3 moves 15, 4 moves
                // 23 and 5 moves 30.
                int moveLeft = negative.Length + 6;

                if (negative.Length == 3)
                    moveLeft = 15;

                if (negative.Length == 4)
                    moveLeft = 23;

                if (negative.Length == 5)
                    moveLeft = 30;

                PlotText(X_Zero - moveLeft, Y_Zero + i * MyGraphModel.GridStep - moveUp, negative, BrushGray);
            }
        }

        /// <summary>
        /// Redraws the whole background, then joins consecutive points with gray lines on the
        /// background canvas, so this reference wave stays under the foreground plots and survives
        /// Clear. Points are in graph units and go through DrawLine's transform.
        /// </summary>
        public void DrawBackgroundAndDefaultWave(List<Point> points)
        {
            ClearBackground();

            // Draw predefined features like grid and numbers
            DrawBackground();

            SolidColorBrush Brush = new SolidColorBrush(Colors.Gray);
            // Draw sine wave points
            for (int lineNumber = 0; lineNumber < points.Count - 1; lineNumber++)
            {
                DrawLine(points[lineNumber].X, points[lineNumber].Y, points[lineNumber + 1].X, points[lineNumber + 1].Y, MyCanvasBackground, Brush);
            }
        }

        /// <summary>
        /// Removes only the foreground plots; the grid, labels and reference wave stay.
        /// </summary>
        public void Clear()
        {
            MyCanvas.Children.Clear();
        }

        public void ClearBackground()
        {
            MyCanvasBackground.Children.Clear();
        }

        public void ClearBoth()
        {
            Clear();
            ClearBackground();
        }
    }
}
