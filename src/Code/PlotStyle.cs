namespace SineWaveCalculator.Code
{
    /// <summary>
    /// In the order of the plot style combo box's items, Points first.
    /// </summary>
    public enum PlotStyle
    {
        Points,
        Lines
    }
}
