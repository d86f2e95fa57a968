using System;

namespace SineWaveCalculator.Code
{
    /// <summary>
    /// Coefficients of y = A · sin(B · (x + C)) + D and the properties derived from them. Starts
    /// at the values the text boxes start with, because UpdateView writes all four boxes back from
    /// here. Uses no WPF type, so the tests can compile it on their own.
    /// </summary>
    public class SineWave
    {
        public double A { get; set; } = 1;
        public double B { get; set; } = 1;
        public double C { get; set; } = 0;
        public double D { get; set; } = 0;

        public double GetAmplitude()
        {
            return Math.Abs(A);
        }

        public double GetPhaseShift()
        {
            return -C / B;
        }

        public double GetPeriod()
        {
            return (2 * Math.PI) / B;
        }

        public double GetFrequency()
        {
            return 1 / GetPeriod();
        }

        /// <summary>
        /// The period is only a view of B, so setting it sets B.
        /// </summary>
        public void SetPeriod(double period)
        {
            B = (2 * Math.PI) / period;
        }

        /// <summary>
        /// The frequency is only a view of B, so setting it sets B.
        /// </summary>
        public void SetFrequency(double frequency)
        {
            B = 2 * Math.PI * frequency;
        }
    }
}
