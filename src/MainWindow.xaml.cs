/*
 * Shows a sine wave y = A·sin(B(x + C)) + D that the user edits through four text boxes, four
 * sliders, and period and frequency sliders. Each handler writes the new value into MySineWave;
 * UpdateView then copies the wave back into every box and slider, re-parses the boxes into
 * SinePoints and redraws the foreground through CanvasGraphingClass. Writing to boxes and sliders
 * raises their own change events, so the shared Locked flag makes those nested events return at
 * once. A fixed reference wave y = sin x is computed once and drawn on the background whenever the
 * canvas size changes.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using SineWaveCalculator.Code;

namespace SineWaveCalculator
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Points of the current wave, rebuilt from the text boxes by CalculatePoints; left empty
        /// if any box fails to parse.
        /// </summary>
        List<Point> SinePoints = new List<Point>();
        /// <summary>
        /// Reference wave sin x for x in [0, 50) at step 0.01, about 5000 points, filled once in
        /// the constructor.
        /// </summary>
        List<Point> DefaultSinePoints = new List<Point>();
        readonly CanvasGraphingClass CGC;
        readonly GraphModel MyGraphModel;
        readonly SineWave MySineWave = new SineWave();
        PlotStyle PlotStyle;
        /// <summary>
        /// Set while a handler pushes values to the UI, so the change events that UpdateView raises
        /// are ignored instead of recursing.
        /// </summary>
        bool Locked;

        public MainWindow()
        {
            InitializeComponent();

            // Set before any point is plotted, because PlotPoint reads it on every call.
            GraphSettings.PointSize = 2;

            // Canvas sizes read here come before layout; MyCanvas_SizeChanged later passes the
            // real size and redraws everything.
            MyGraphModel = new GraphModel(MyCanvas.ActualWidth, MyCanvas.ActualHeight, 70, 2, 2);
            MyGraphModel.ChangeAxisLayout(AxisLayoutX.Center, AxisLayoutY.LeftAlign);

            CGC = new CanvasGraphingClass(MyCanvas, MyCanvasBackground, MyGraphModel);
            CGC.DrawBackground();

            // Calculate points for default sine wave
            CalculatePoints();

            for (double x = 0; x < 50; x += 0.01)
            {
                DefaultSinePoints.Add(new Point(x, CalculateY(1, 1, 0, 0, x)));
            }
        }

        /// <summary>
        /// Full redraw: the background with grid and reference wave, then the current wave on top.
        /// </summary>
        private void DrawAll()
        {
            CGC.DrawBackgroundAndDefaultWave(DefaultSinePoints);
            DrawForeground();
        }

        private void DrawForeground()
        {
            // Independent of window size changed event
            if (CGC == null)
                return;

            // Clears old plots so repeated redraws do not stack shapes.
            CGC.Clear();
            DrawSine();
        }

        private void DrawSine()
        {
            // Call the DrawSine function with the default point color
            DrawSine(new SolidColorBrush(GraphSettings.DefaultPointColor));
        }

        private void DrawSine(SolidColorBrush brush)
        {
            // Points mode plots each sample on its own; any other style joins neighbouring samples
            // with lines.
            switch (PlotStyle)
            {
                case PlotStyle.Points:
                    DrawSineAsPoints(brush);
                    break;
                case PlotStyle.Lines:
                default:
                    DrawSineAsLines(brush);
                    break;
            }
        }

        private void DrawSineAsPoints(SolidColorBrush brush)
        {
            // Draw as single points
            foreach (var P in SinePoints)
            {
                CGC.PlotPoint(P.X, P.Y, brush);
            }
        }

        private void DrawSineAsLines(SolidColorBrush brush)
        {
            // Draw lines
            for (int lineNumber = 0; lineNumber < SinePoints.Count - 1; lineNumber++)
            {
                CGC.DrawLine(SinePoints[lineNumber].X, SinePoints[lineNumber].Y, SinePoints[lineNumber + 1].X, SinePoints[lineNumber + 1].Y, brush);
            }
        }

        public void UpdateView()
        {
            // Write changes in sine wave properties to UI
            A_TextBox.Text = MySineWave.A.ToString();
            B_TextBox.Text = MySineWave.B.ToString();
            C_TextBox.Text = MySineWave.C.ToString();
            D_TextBox.Text = MySineWave.D.ToString();
            AmplitudeTextBox.Text = MySineWave.GetAmplitude().ToString();
            PhaseShiftTextBox.Text = MySineWave.GetPhaseShift().ToString();
            PhaseAngleTextBox.Text = MySineWave.C.ToString();
            PeriodTextBox.Text = MySineWave.GetPeriod().ToString();
            FrequencyTextBox.Text = MySineWave.GetFrequency().ToString();
            VerticalShiftTextBox.Text = MySineWave.D.ToString();

            // Slider writes raise ValueChanged; callers hold Locked, so those handlers return
            // without acting.
            A_Slider.Value = MySineWave.A;
            B_Slider.Value = MySineWave.B;
            C_Slider.Value = MySineWave.C;
            D_Slider.Value = MySineWave.D;

            // Must follow the text box writes above, because CalculatePoints parses A to D from
            // the boxes, not from MySineWave.
            CalculatePoints();

            // Break down graph and redraw it
            CGC.Clear();
            DrawForeground();
        }

        private void CalculatePoints()
        {
            // Calculate points for sine function
            SinePoints.Clear();

            // Any parse failure, such as an empty box or a lone "-", lands in the empty catch and
            // leaves SinePoints cleared, so nothing is drawn.
            try
            {
                var A = double.Parse(A_TextBox.Text);
                var B = double.Parse(B_TextBox.Text);
                var C = double.Parse(C_TextBox.Text);
                var D = double.Parse(D_TextBox.Text);

                // Refreshes the derived boxes before sampling.
                SetProperties(A, B, C, D);

                // More points needed for smaller periods
                double defaultStepSize = 0.1;
                // Any B other than exactly 1 drops the step from 0.1 to 0.02: over x in [0, 30)
                // that is about 1500 points instead of 300.
                if (B > 1 || B < 1)
                    defaultStepSize = 0.02;

                for (double x = 0; x < 30; x += defaultStepSize)
                {
                    SinePoints.Add(new Point(x, CalculateY(A, B, C, D, x)));
                }
            }
            catch (Exception)
            {
            }
        }

        private Point CalculatePoint(double A, double B, double C, double D, double x)
        {
            var y = CalculateY(A, B, C, D, x);
            return new Point(x, y);
        }

        /// <summary>
        /// For example, A = 2, B = 1, C = 0, D = 1 at x = π/2 gives 2·1 + 1 = 3.
        /// </summary>
        private double CalculateY(double A, double B, double C, double D, double x)
        {
            return A * Math.Sin(B * (x + C)) + D;
        }

        /// <summary>
        /// Fills the derived boxes: amplitude |A|, phase shift -C/B, period 2π/B and frequency as
        /// its reciprocal; B = 2 gives a period of about 3.1416 and a frequency of about 0.3183. B
        /// = 0 throws nothing, because double division yields infinity or NaN.
        /// </summary>
        private void SetProperties(double A, double B, double C, double D)
        {
            AmplitudeTextBox.Text = Math.Abs(A).ToString();
            PhaseShiftTextBox.Text = (-C / B).ToString();
            PhaseAngleTextBox.Text = C.ToString();
            var period = (2 * Math.PI) / B;
            PeriodTextBox.Text = period.ToString();
            FrequencyTextBox.Text = (1 / period).ToString();
            VerticalShiftTextBox.Text = D.ToString();
        }

        private void SineVariable_TextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Independent of window size changed event
            if (CGC == null)
                return;

            // Returns when this change was raised by UpdateView writing the box.
            if (Locked)
                return;

            Locked = true;

            var TextBoxName = (sender as TextBox).Name;
            var TypedText = (sender as TextBox).Text;
            // Saved because UpdateView rewrites this box, which moves the caret.
            var CaretIndex = (sender as TextBox).CaretIndex;

            // Text that does not parse leaves MySineWave unchanged; UpdateView rewrites all four
            // boxes from it, and the typed text is put back below.
            if (double.TryParse(TypedText, out var result))
            {
                // The box is chosen by its XAML name; any other sender leaves MySineWave
                // unchanged.
                switch (TextBoxName)
                {
                    case "A_TextBox":
                        MySineWave.A = result;
                        break;
                    case "B_TextBox":
                        MySineWave.B = result;
                        break;
                    case "C_TextBox":
                        MySineWave.C = result;
                        break;
                    case "D_TextBox":
                        MySineWave.D = result;
                        break;
                }
            }

            UpdateView();

            // Partial input such as "-" or "1." must stay in the box, or it could never be typed.
            (sender as TextBox).Text = TypedText;
            (sender as TextBox).CaretIndex = CaretIndex;

            Locked = false;
        }

        private void MyCanvas_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // Updates the model first, so the redraw maps points with the new size and origin.
            MyGraphModel.ChangeSize(MyCanvas.ActualWidth, MyCanvas.ActualHeight);
            DrawAll();
        }

        /// <summary>
        /// Index 0 chooses points; any other index, including -1 for no selection, chooses lines.
        /// Only the foreground is redrawn.
        /// </summary>
        private void PlotStyleComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Select plot style point or line
            if ((sender as ComboBox).SelectedIndex == 0)
            {
                PlotStyle = PlotStyle.Points;
            }
            else
            {
                PlotStyle = PlotStyle.Lines;
            }

            DrawForeground();
        }

        private void A_Slider_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // Returns for events raised while InitializeComponent has not yet assigned A_TextBox,
            // which UpdateView writes.
            if (A_TextBox == null)
                return;

            if (Locked)
                return;

            Locked = true;

            double value = (sender as Slider).Value;

            // Sine wave is invisible if variable A is zero
            if (value == 0)
            {
                // A zero slider value becomes 0.1, so the slider cannot set A to 0, although
                // typing 0 in the box can.
                value = 0.1;
            }

            MySineWave.A = value;
            UpdateView();

            Locked = false;
        }

        private void B_Slider_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (B_TextBox == null)
                return;

            if (Locked)
                return;

            Locked = true;

            double value = (sender as Slider).Value;

            // Sine wave is invisible if variable B is zero
            if (value == 0)
            {
                // Keeps B off zero, because SetProperties divides by it.
                value = 0.1;
            }

            MySineWave.B = value;
            UpdateView();

            Locked = false;
        }

        private void C_Slider_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (Locked)
                return;

            Locked = true;

            double value = (sender as Slider).Value;

            MySineWave.C = value;
            UpdateView();

            Locked = false;
        }

        private void D_Slider_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (Locked)
                return;

            Locked = true;

            double value = (sender as Slider).Value;

            MySineWave.D = value;
            UpdateView();

            Locked = false;
        }

        private void Period_Slider_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (B_TextBox == null)
                return;

            if (Locked)
                return;

            Locked = true;

            double value = (sender as Slider).Value;

            if (value == 0)
            {
                value = 0.1;
            }

            // Zero becomes 0.1 before the call; UpdateView then shows whatever values SineWave
            // holds afterwards.
            MySineWave.SetPeriod(value);
            UpdateView();
            Locked = false;
        }

        private void Frequency_Slider_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (B_TextBox == null)
                return;

            if (Locked)
                return;

            Locked = true;

            double value = (sender as Slider).Value;

            if (value == 0)
            {
                value = 0.1;
            }

            // Same as the period slider: zero becomes 0.1 before SineWave gets the value.
            MySineWave.SetFrequency(value);
            UpdateView();
            Locked = false;
        }

        /// <summary>
        /// Resets the boxes to y = sin x. Each assignment raises TextChanged with Locked clear, so
        /// the wave is updated and redrawn once for each box whose text changes, up to four times.
        /// </summary>
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            A_TextBox.Text = "1";
            B_TextBox.Text = "1";
            C_TextBox.Text = "0";
            D_TextBox.Text = "0";
        }
    }
}
