/*
 * Drives a real Form1 window and checks its private state, and also calls its parser directly.
 * Open shows the form and fills the formula box; Click and Enter then fire button clicks and Enter
 * presses, and Field reads private members such as heights, points, fill and net. Height and At
 * shift a -25..24 coordinate by 25 to index those grids. AssertProjected recomputes the expected
 * panel pixel from the oblique view and allows one pixel of rounding. Evaluate chains the private
 * static Change and PlusAndMinus so parsing is tested without drawing.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using _3DFunctions;
using Xunit;
namespace Tests
{
    /// <summary>
    /// Drives the real window: types into its boxes, clicks its buttons and reads the grid that
    /// Draw computed. heights[x + 25, y + 25] holds ƒ(x, y) and points[x + 25, y + 25] its panel
    /// point.
    /// </summary>
    public class GrapherTests
    {
        /// <summary>
        /// Static is included so the same flags find both the instance fields and the static parser
        /// methods.
        /// </summary>
        const BindingFlags Hidden = BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

        static Form1 Open(string formula)
        {
            Form1 form = new Form1();
            form.Show();
            // Only sets the text, so each test still triggers drawing with a click or an Enter
            // press.
            Find<TextBox>(form, "FunctionParse").Text = formula;
            return form;
        }
        static T Find<T>(Form1 form, string name) where T : Control
        {
            // Searches nested containers too; an unknown name throws at [0], so a renamed control
            // fails here.
            return (T)form.Controls.Find(name, true)[0];
        }
        static void Click(Form1 form, params string[] buttons)
        {
            foreach (string button in buttons)
                Find<Button>(form, button).PerformClick();
        }
        static void Enter(Form1 form, string box, string text)
        {
            TextBox textBox = Find<TextBox>(form, box);
            textBox.Text = text;
            // OnKeyPress is protected, so it is invoked by reflection with '\r' (Keys.Enter is
            // 13), running the box's KeyPress handler as a real Enter press would.
            typeof(Control).GetMethod("OnKeyPress", Hidden).Invoke(textBox, new object[] { new KeyPressEventArgs((char)Keys.Enter) });
        }
        static T Field<T>(Form1 form, string name)
        {
            return (T)typeof(Form1).GetField(name, Hidden).GetValue(form);
        }
        static double Height(Form1 form, int x, int y)
        {
            // The offset maps -25 to index 0 and 24 to index 49.
            return Field<double[,]>(form, "heights")[x + 25, y + 25];
        }
        static Point At(Form1 form, int x, int y)
        {
            return Field<Point[,]>(form, "points")[x + 25, y + 25];
        }
        /// <summary>
        /// Where the oblique view puts a point t across, depth deep and height high on the 865x545
        /// panel, give or take the pixel lost to rounding.
        /// </summary>
        static void AssertProjected(Point actual, double t, double depth, double height, double scale = 15, double angle = 30)
        {
            // The centre (432, 272) is half of 865x545 rounded down. Example at scale 15, angle 30
            // for (10, 4, 42): X = 432 + 15*(10 + 4*0.866) ≈ 634, Y = 272 - 15*(42 + 2) = -388,
            // since screen Y grows downward.
            double alpha = Degrees(angle);
            Assert.InRange(actual.X - (432 + scale * (t + depth * Math.Cos(alpha))), -1, 1);
            Assert.InRange(actual.Y - (272 - scale * (height + depth * Math.Sin(alpha))), -1, 1);
        }
        static double Evaluate(string formula, double x = 0, double y = 0)
        {
            // Both calls pass null as target, so both methods must be static; Change gets the
            // formula and point and returns text that PlusAndMinus reduces to a number.
            string text = (string)typeof(Form1).GetMethod("Change", Hidden).Invoke(null, new object[] { formula, x, y });
            return (double)typeof(Form1).GetMethod("PlusAndMinus", Hidden).Invoke(null, new object[] { text });
        }
        static double Degrees(double angle)
        {
            return angle * Math.PI / 180;
        }

        [Fact]
        public void DrawFunctionFillsTheGridAndProjectsIt()
        {
            using (Form1 form = Open("x*y+2"))
            {
                Assert.Equal("30", Find<TextBox>(form, "AngleParse").Text);
                Assert.Equal("15", Find<TextBox>(form, "ScaleParse").Text);
                Click(form, "DrawFunct");
                // Every grid cell must equal x*y+2 exactly, not approximately.
                for (int x = -25; x < 25; x++)
                    for (int y = -25; y < 25; y++)
                        Assert.Equal(x * y + 2, Height(form, x, y));
                // The height 42 is 10*4 + 2.
                AssertProjected(At(form, 10, 4), 10, 4, 42);
                Find<TextBox>(form, "FunctionParse").Text = "sin(x*p)";
                Click(form, "DrawFunct");
                Assert.Equal(0, Height(form, 1, 0), 9);
                Find<TextBox>(form, "FunctionParse").Text = "x*y+";
                Click(form, "DrawFunct");
                // A trailing operator still draws; the test only requires this point to land well
                // above the panel top.
                Assert.True(At(form, 10, 4).Y < -30);
            }
        }

        [Fact]
        public void EnterInTheFormulaBoxDraws()
        {
            using (Form1 form = Open(""))
            {
                Enter(form, "FunctionParse", "x-y");
                // Checks an inner cell and the corner (24, -25), where 24 - (-25) = 49.
                Assert.Equal(-5, Height(form, -3, 2));
                Assert.Equal(49, Height(form, 24, -25));
            }
        }

        [Fact]
        public void ScaleBoxRedrawsAndKeepsTheOldScaleForText()
        {
            using (Form1 form = Open("0"))
            {
                Click(form, "DrawFunct");
                // Height 0 puts the point at (582, 272).
                AssertProjected(At(form, 10, 0), 10, 0, 0);
                Enter(form, "ScaleParse", "30");
                // Enter redraws at scale 30, moving X to 732.
                AssertProjected(At(form, 10, 0), 10, 0, 0, 30);
                Enter(form, "ScaleParse", "big");
                // Non-numeric text and zero both leave the last valid scale of 30 in use.
                AssertProjected(At(form, 10, 0), 10, 0, 0, 30);
                Enter(form, "ScaleParse", "0");
                AssertProjected(At(form, 10, 0), 10, 0, 0, 30);
            }
        }

        [Fact]
        public void AngleBoxChangesTheProjection()
        {
            using (Form1 form = Open("1"))
            {
                Enter(form, "AngleParse", "60");
                // At angle 60, (0, 10) with height 1 lands near (507, 127).
                AssertProjected(At(form, 0, 10), 0, 10, 1, 15, 60);
            }
        }

        [Fact]
        public void FillAndNetToggleAndRedraw()
        {
            using (Form1 form = Open("x"))
            {
                Click(form, "DrawFunct");
                Find<TextBox>(form, "FunctionParse").Text = "y";
                // Toggling fill off also redraws from the current text, so the heights already
                // follow "y".
                Click(form, "Fill");
                Assert.False(Field<bool>(form, "fill"));
                Assert.Equal(7, Height(form, 3, 7));
                Find<TextBox>(form, "FunctionParse").Text = "x+y";
                // Toggling net redraws too, now with x+y: 3 + 7 = 10.
                Click(form, "nest");
                Assert.False(Field<bool>(form, "net"));
                Assert.Equal(10, Height(form, 3, 7));
                Click(form, "Fill", "nest");
                Assert.True(Field<bool>(form, "fill") && Field<bool>(form, "net"));
            }
        }

        [Fact]
        public void RotateTurnsTheGridTenDegreesAPress()
        {
            using (Form1 form = Open("2"))
            {
                double turn = Degrees(10);
                Click(form, "RotateXY");
                // One RotateXY press turns the grid 10 degrees about the vertical, so (10, 0)
                // becomes about (9.848, 1.736) and keeps height 2.
                AssertProjected(At(form, 10, 0), 10 * Math.Cos(turn), 10 * Math.Sin(turn), 2);
                Click(form, "RotateXZ");
                // RotateXZ then turns the across-and-height plane; the expected height reuses the
                // new t. Numbers: t ≈ 9.848*0.985 - 2*0.174 ≈ 9.351, height ≈ -1.624 + 1.970 ≈
                // 0.346.
                double t = 10 * Math.Cos(turn) * Math.Cos(turn) - 2 * Math.Sin(turn);
                AssertProjected(At(form, 10, 0), t, 10 * Math.Sin(turn), -t * Math.Sin(turn) + 2 * Math.Cos(turn));
            }
        }

        [Fact]
        public void EnlargeAndShrinkDoubleAndHalveTheScale()
        {
            using (Form1 form = Open("1"))
            {
                Click(form, "Enlarge");
                // Enlarge doubles both the stored heights and the scale, from 15 to 30.
                Assert.Equal(2, Height(form, 0, 0));
                AssertProjected(At(form, 10, 0), 10, 0, 2, 30);
                Click(form, "Shrink", "Shrink");
                // Two Shrink presses halve twice: height 2 to 0.5, scale 30 to 7.5.
                Assert.Equal(0.5, Height(form, 0, 0));
                AssertProjected(At(form, 10, 0), 10, 0, 0.5, 7.5);
            }
        }

        [Fact]
        public void MovesShiftTheProjectionByThreeUnitsAPress()
        {
            using (Form1 form = Open("0"))
            {
                Click(form, "XPlus");
                AssertProjected(At(form, 10, 0), 13, 0, 0);
                // Opposite presses cancel, so only the last Plus press remains.
                Click(form, "XMinus", "YPLus");
                AssertProjected(At(form, 10, 0), 10, 3, 0);
                Click(form, "YMinus", "ZPlus");
                AssertProjected(At(form, 10, 0), 10, 0, 3);
                Click(form, "ZMinus");
                AssertProjected(At(form, 10, 0), 10, 0, 0);
            }
        }

        [Fact]
        public void ChangeYZSwapsTheAxes()
        {
            using (Form1 form = Open("2"))
            {
                // Swapped, the constant height 2 is drawn as depth and the y of 4 as height; a
                // second press restores them.
                Click(form, "ChangeYZ");
                AssertProjected(At(form, 10, 4), 10, 2, 4);
                Click(form, "ChangeYZ");
                AssertProjected(At(form, 10, 4), 10, 4, 2);
            }
        }

        [Fact]
        public void ResetPutsEverySettingBack()
        {
            using (Form1 form = Open("x*y/10"))
            {
                Click(form, "DrawFunct");
                // Clone keeps the baseline apart from the form's array, which later draws may
                // write into.
                Point[,] start = (Point[,])Field<Point[,]>(form, "points").Clone();
                Find<TextBox>(form, "ScaleParse").Text = "30";
                Find<TextBox>(form, "AngleParse").Text = "60";
                // The scale and angle texts are set without Enter, so Rset must restore the box
                // texts as well as the toggles and transforms.
                Click(form, "Fill", "nest", "Enlarge", "RotateXY", "RotateXZ", "XPlus", "YPLus", "ZPlus", "ChangeYZ");
                Click(form, "Rset");
                Assert.Equal("15", Find<TextBox>(form, "ScaleParse").Text);
                Assert.Equal("30", Find<TextBox>(form, "AngleParse").Text);
                Assert.True(Field<bool>(form, "fill") && Field<bool>(form, "net"));
                // Assert.Equal compares the two grids element by element.
                Assert.Equal(start, Field<Point[,]>(form, "points"));
            }
        }

        [Fact]
        public void ParserFollowsItsPrecedenceAndFunctions()
        {
            // Subtraction and division group left to right, * and / share a level, ^ binds
            // tighter, and "2x" or "xy" multiply implicitly.
            Assert.Equal(3, Evaluate("10-4-3"));
            Assert.Equal(2, Evaluate("100/10/5"));
            Assert.Equal(12, Evaluate("8/2*3"));
            Assert.Equal(18, Evaluate("2*3^2"));
            Assert.Equal(20, Evaluate("(2+3)*4"));
            Assert.Equal(6, Evaluate("2x", 3));
            Assert.Equal(6, Evaluate("xy", 2, 3));
            Assert.Equal(6, Evaluate("yx", 2, 3));
            Assert.Equal(Math.Pow(Math.Sin(1), 2), Evaluate("sin(x)^2", 1), 9);
            Assert.Equal(Math.Log(8), Evaluate("ln(8)"), 9);
            // One-argument log is base 10; the second argument gives the base.
            Assert.Equal(3, Evaluate("log(1000)"), 9);
            Assert.Equal(3, Evaluate("log(8,2)"), 9);
            Assert.Equal(4, Evaluate("sqrt(y)", 0, 16));
        }

        [Fact]
        public void ParserMarksUndefinedPoints()
        {
            // Undefined points come back as double.MaxValue rather than NaN or an exception.
            Assert.Equal(double.MaxValue, Evaluate("sqrt(x)", -4));
            Assert.Equal(double.MaxValue, Evaluate("ln(x)", 0));
            Assert.Equal(double.MaxValue, Evaluate("log(8,1)"));
            Assert.Equal(double.MaxValue, Evaluate("0^-2"));
        }

        [Fact]
        public void ParserReadsNegativeFactorsAndRadians()
        {
            // Negative substituted values must parse as factors: (-25)/(-25)/2 = 0.5.
            Assert.Equal(0.5, Evaluate("x/y/2", -25, -25), 9);
            Assert.Equal(-15625, Evaluate("x*y*x", -25, -25), 9);
            Assert.Equal(0.125, Evaluate("1/x/y", -2, -4), 9);
            // Trigonometric arguments are radians, matching Math.Sin.
            Assert.Equal(Math.Sin(180), Evaluate("sin(180)"), 9);
            Assert.Equal(Math.Cos(90), Evaluate("cos(90)"), 9);
            Assert.Equal(Math.Tan(180), Evaluate("tan(180)"), 9);
            // At y = -10, y + y*y = 90 and cos(90) ≈ -0.448, so 5 * -0.448 * -10 ≈ 22.40.
            Assert.Equal(22.40, Evaluate("5*cos(y+y*y)*y", 0, -10), 2);
        }
    }
}
