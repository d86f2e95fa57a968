using System.Windows.Media;

namespace SineWaveCalculator.Code
{
    public enum PlotColor
    {
        Sequence,
        Random,
        Black
    }

    /// <summary>
    /// Drawing settings shared by the window and CanvasGraphingClass, static so both read the same
    /// values without handing an object around.
    /// </summary>
    public static class GraphSettings
    {
        public static int PointSize { get; set; } = 2;
        /// <summary>
        /// Blue, so the user's curve stands apart from the grey reference wave.
        /// </summary>
        public static Color DefaultPointColor { get; set; } = Colors.Blue;
        public static PlotColor PlotColor { get; set; } = PlotColor.Sequence;
        /// <summary>
        /// How many graph units one grid step counts on the axis numbers.
        /// </summary>
        public static int GridNumberStep { get; set; } = 1;
        public static FontFamily DefaultFontFamily { get; set; } = new FontFamily("Segoe UI");
        public static bool Grid_Show { get; set; } = true;
        public static bool X_Axis_Show { get; set; } = true;
        public static bool Y_Axis_Show { get; set; } = true;
        public static bool X_Axis_Numbers_Show { get; set; } = true;
        public static bool Y_Axis_Numbers_Show { get; set; } = true;
    }
}
