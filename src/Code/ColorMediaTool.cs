using System.Windows.Media;

namespace SineWaveCalculator.Code
{
    /// <summary>
    /// Colours for plots, static because they hold no state.
    /// </summary>
    public static class ColorMediaTool
    {
        public static readonly Color Black = Colors.Black;

        private static readonly Color[] Sequence =
        {
            Colors.Blue,
            Colors.Red,
            Colors.Green,
            Colors.Orange,
            Colors.Purple
        };

        /// <summary>
        /// Wraps round, so any number of plots gets a colour.
        /// </summary>
        public static SolidColorBrush BrushSequence(int count)
        {
            return new SolidColorBrush(Sequence[count % Sequence.Length]);
        }
    }
}
