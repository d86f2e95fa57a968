using SineWaveCalculator.Code;
using Xunit;

namespace SineWaveCalculator.Tests
{
    public class GraphModelTests
    {
        /// <summary>
        /// Built as MainWindow builds it before layout, then resized as MyCanvas_SizeChanged does:
        /// the y axis stays two grid steps from the left, the x axis follows the height onto the
        /// grid line nearest its middle.
        /// </summary>
        [Fact]
        public void AxesFollowTheCanvasSize()
        {
            var model = new GraphModel(0, 0, 70, 2, 2);
            model.ChangeAxisLayout(AxisLayoutX.Center, AxisLayoutY.LeftAlign);

            model.ChangeSize(650, 510);
            Assert.Equal(140, model.X_Zero);
            Assert.Equal(280, model.Y_Zero);

            model.ChangeSize(650, 400);
            Assert.Equal(140, model.X_Zero);
            Assert.Equal(210, model.Y_Zero);
        }
    }
}
