using System;

namespace SineWaveCalculator.Code
{
    public enum AxisLayoutX
    {
        Center
    }

    public enum AxisLayoutY
    {
        LeftAlign
    }

    /// <summary>
    /// Pixel geometry of the graph: the grid step and where the axes cross. Kept apart from the
    /// canvas and free of WPF types, so the tests can compile it on their own.
    /// </summary>
    public class GraphModel
    {
        private double Width;
        private double Height;
        private int StepsFromLeft;
        private int StepsFromTop;
        private AxisLayoutX LayoutX;
        private AxisLayoutY LayoutY;

        public int GridStep { get; private set; }
        public double X_Zero { get; private set; }
        public double Y_Zero { get; private set; }

        /// <summary>
        /// stepsFromLeft and stepsFromTop are how many grid steps an axis aligned to that edge
        /// keeps from it: the first for the y axis, the second for the x axis.
        /// </summary>
        public GraphModel(double width, double height, int gridStep, int stepsFromLeft, int stepsFromTop)
        {
            Width = width;
            Height = height;
            GridStep = gridStep;
            StepsFromLeft = stepsFromLeft;
            StepsFromTop = stepsFromTop;
            SetZero();
        }

        public void ChangeAxisLayout(AxisLayoutX layoutX, AxisLayoutY layoutY)
        {
            LayoutX = layoutX;
            LayoutY = layoutY;
            SetZero();
        }

        public void ChangeSize(double width, double height)
        {
            Width = width;
            Height = height;
            SetZero();
        }

        /// <summary>
        /// The axes sit on grid lines, because DrawGrid draws its lines at multiples of GridStep
        /// from 0 and the axis numbers are placed at whole GridSteps from the axes.
        /// </summary>
        private void SetZero()
        {
            switch (LayoutY)
            {
                case AxisLayoutY.LeftAlign:
                    X_Zero = StepsFromLeft * GridStep;
                    break;
            }

            switch (LayoutX)
            {
                case AxisLayoutX.Center:
                    Y_Zero = Math.Round(Height / 2 / GridStep) * GridStep;
                    break;
            }
        }
    }
}
