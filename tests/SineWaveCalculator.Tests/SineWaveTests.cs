using System;
using SineWaveCalculator.Code;
using Xunit;

namespace SineWaveCalculator.Tests
{
    public class SineWaveTests
    {
        /// <summary>
        /// The worked example of MainWindow.SetProperties: UpdateView must show the same values.
        /// </summary>
        [Fact]
        public void PropertiesFollowTheCoefficients()
        {
            var wave = new SineWave { A = -2, B = 2, C = 1, D = 3 };

            Assert.Equal(2, wave.GetAmplitude());
            Assert.Equal(-0.5, wave.GetPhaseShift());
            Assert.Equal(Math.PI, wave.GetPeriod(), 10);
            Assert.Equal(1 / Math.PI, wave.GetFrequency(), 10);
        }

        /// <summary>
        /// The period and frequency sliders set B, which must give back what was set.
        /// </summary>
        [Fact]
        public void PeriodAndFrequencySetB()
        {
            var wave = new SineWave();

            wave.SetPeriod(Math.PI);
            Assert.Equal(2, wave.B, 10);
            Assert.Equal(Math.PI, wave.GetPeriod(), 10);

            wave.SetFrequency(0.5);
            Assert.Equal(Math.PI, wave.B, 10);
            Assert.Equal(0.5, wave.GetFrequency(), 10);
        }
    }
}
