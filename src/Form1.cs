/*
 * Plots a surface z = f(x, y), typed as text, on panel1 in an oblique 3D view. Draw is the hub: it
 * substitutes π and e, reads the scale and angle boxes, and for each of 50 × 50 integer grid
 * points has Change put the coordinates into the text and PlusAndMinus evaluate it, with
 * MultiplyAndDivide doing products and quotients. Each height is then rotated, shifted and
 * projected into points; axis clears the panel and draws the flat axes; then the grid cells are
 * filled by height and outlined. The button handlers only change the shared view fields (angles,
 * shifts, zoom, toggles) and call Draw again, so each redraw recomputes the whole grid. The parser
 * signals an undefined point by returning double.MaxValue.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
namespace _3DFunctions
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// fill turns the coloured cell quads on or off, and net the thin grid lines. Both start
        /// on, and Rset turns both back on.
        /// </summary>
        private bool fill = true, net = true;
        /// <summary>
        /// Zoom factor, doubled by Enlarge and halved by Shrink. Draw applies it twice to heights,
        /// once when storing them and once in the pixel scale, but only once to x and y: at 2, x
        /// and y spread twice as far on screen and heights four times.
        /// </summary>
        private double SizeCounter = 1;
        /// <summary>
        /// Pixels per unit before zoom, and also the tick spacing drawn by axis. It changes only
        /// when ScaleParse parses to a positive int.
        /// </summary>
        private int size = 15;
        /// <summary>
        /// Slant of the depth axis in radians. π/6 is 30°, the value Form1_Load and Rset show in
        /// AngleParse.
        /// </summary>
        private double alpha = Math.PI / 6;
        /// <summary>
        /// Screen position of each grid sample after rotation, shift and projection. Index [i, j]
        /// holds the sample at x = i − 25, y = j − 25, so [0, 0] is (−25, −25) and [49, 49] is (24,
        /// 24).
        /// </summary>
        Point[,] points = new Point[50, 50];
        /// <summary>
        /// f(x, y)·SizeCounter for the same samples and indices as points. It is kept so the fill
        /// loop can colour each cell by its height.
        /// </summary>
        double[,] heights = new double[50, 50];
        /// <summary>
        /// CounterX/Y/Z are shift steps, each worth 3 units on its axis once Draw multiplies them
        /// by 3. The two angles are in degrees and only ever grow by 10 or reset to 0. Only their
        /// sine and cosine are used, so no wrapping at 360 is needed.
        /// </summary>
        private int CounterX, CounterY, CounterZ, RotateXYAngle, RotateXZAngle;
        /// <summary>
        /// When true, y1 runs along the slanted depth axis and z1 (the height) points up. When
        /// false, the two trade places. ChangeYZ flips it.
        /// </summary>
        private bool YandZ = true;
        public Form1()
        {
            InitializeComponent();
        }
        private void Form1_Load(object sender, EventArgs e)
        {
            // Shows the starting angle in degrees and the scale in the boxes. Draw reads both
            // boxes on every redraw, so what is shown here is what it starts from.
            AngleParse.Text = ((alpha * 180 / Math.PI).ToString());
            ScaleParse.Text = size.ToString();
        }
        /// <summary>
        /// Evaluates a product or quotient chain with no '+' or '-' in it. It scans from the right
        /// and splits at the last '*' or '/', so the chain groups to the left. For example, "8/2*3"
        /// becomes MultiplyAndDivide("8/2") * 3 = 12, not 8 / 6.
        /// </summary>
        static private double MultiplyAndDivide(string s)
        {
            int i;
            for (i = s.Length - 1; i > -1; i--)
            {
                if (s[i] == '/')
                {
                    // Division is done in double arithmetic, so a zero divisor does not throw: it
                    // gives infinity or NaN instead.
                    return MultiplyAndDivide(s.Substring(0, i)) / double.Parse(s.Substring(i + 1));
                }
                else if (s[i] == '*')
                {
                    // A sign after the operator stays with the right-hand number, so "2*-3" splits
                    // into "2" and "-3" and gives −6.
                    return MultiplyAndDivide(s.Substring(0, i)) * double.Parse(s.Substring(i + 1));
                }
            }
            // Text that is not a single number makes double.Parse throw, here or in the branches
            // above (the empty right side of "2*", for one). The exception reaches Draw's catch,
            // which marks the point undefined.
            return double.Parse(s);
        }
        /// <summary>
        /// Evaluates a formula that already has x, y, p and e replaced by numbers. Passes run in a
        /// fixed order: ln, log, bracket groups, '^', sin, cos, tan, sqrt, then '+' and '-', with
        /// '*' and '/' handed to MultiplyAndDivide. Each pass rewrites s in place, replacing a
        /// sub-expression with its value as text. double.MaxValue is returned as a marker for a
        /// point that cannot be evaluated.
        /// </summary>
        static private double PlusAndMinus(string s)
        {
            // A leading minus gets a "0" in front, so "-5+2" becomes "0-5+2" and the final split
            // can read that '-' as a subtraction.
            if (s.IndexOf('-') == 0)
            {
                s = "0" + s;
            }
            while (s.IndexOf("ln") != -1)
            {
                // lnIndex is the position of 'n'. The '(' follows at lnIndex + 1 and the argument
                // starts at lnIndex + 2. Bracket1 starts at 1 for that '(', so the loop stops at
                // its matching ')' and passes over any brackets nested inside.
                int lnIndex = s.IndexOf("ln") + 1, i = lnIndex + 2, Bracket1 = 1, Bracket2 = 0;
                for (; i < s.Length; i++)
                {
                    if (s[i] == '(')
                        Bracket1++;
                    if (s[i] == ')')
                        Bracket2++;
                    if (Bracket1 == Bracket2)
                    {
                        // The argument is evaluated recursively, so any ln inside it is handled
                        // there. Only a positive value has a logarithm; anything else ends the
                        // whole evaluation with the undefined marker.
                        if (PlusAndMinus(s.Substring(lnIndex + 2, i - lnIndex - 2)) > 0)
                        {
                            // For "ln(1)" the argument is 1 and LN is 0, so the whole call, from
                            // 'l' to ')', is replaced by "0".
                            double LN = Math.Log(PlusAndMinus(s.Substring(lnIndex + 2, i - lnIndex - 2)), Math.E);
                            if (LN < 0)
                            {
                                // A negative result at the very start would leave s beginning with
                                // '-', so "0" goes in front. For example, "ln(0.5)+1" becomes
                                // "0-0.69…+1", which the final split reads as a subtraction.
                                if (lnIndex == 1)
                                {
                                    s = "0" + LN + s.Substring(i + 1, s.Length - i - 1);
                                }
                                else
                                {
                                    s = s.Substring(0, lnIndex - 1) + LN + s.Substring(i + 1, s.Length - i - 1);
                                }
                            }
                            else
                            {
                                s = s.Substring(0, lnIndex - 1) + LN + s.Substring(i + 1, s.Length - i - 1);
                            }
                        }
                        else
                        {
                            return double.MaxValue;
                        }
                        // Only the first "ln" is rewritten per round. The while loop then searches
                        // again for the next one.
                        break;
                    }
                }
            }
            while (s.IndexOf("log") != -1)
            {
                // x records the last ',' met before the matching ')'. It stays 0 when there is
                // none, which selects the base-10 branch below.
                int x = 0;
                // logIndex is the position of 'g'. As with ln, the argument starts two places
                // later, just after the '('.
                int logIndex = s.IndexOf("log") + 2, i = logIndex + 2, Bracket1 = 1, Bracket2 = 0;
                for (; i < s.Length; i++)
                {
                    if (s[i] == ',')
                    {
                        x = i;
                    }
                    if (s[i] == '(')
                        Bracket1++;
                    if (s[i] == ')')
                        Bracket2++;
                    if (Bracket1 == Bracket2)
                    {
                        // log(a,b) is the logarithm of a to base b, so "log(8,2)" evaluates 8 and
                        // 2 and becomes "3". A base that is zero, negative or exactly 1 has no
                        // logarithm and yields the undefined marker.
                        if (x != 0)
                        {
                            if (PlusAndMinus(s.Substring(x + 1, i - x - 1)) < 0 | PlusAndMinus(s.Substring(x + 1, i - x - 1)) == 0 | PlusAndMinus(s.Substring(x + 1, i - x - 1)) == 1)
                            {
                                return double.MaxValue;
                            }
                            else
                            {
                                // The value itself must also be positive.
                                if (PlusAndMinus(s.Substring(logIndex + 2, x - logIndex - 2)) == 0 | PlusAndMinus(s.Substring(logIndex + 2, x - logIndex - 2)) < 0)
                                {
                                    return double.MaxValue;
                                }
                                else
                                {
                                    double Log = Math.Log(PlusAndMinus(s.Substring(logIndex + 2, x - logIndex - 2)), PlusAndMinus(s.Substring(x + 1, i - x - 1)));
                                    if (Log < 0)
                                    {
                                        // As with ln, a negative result at the start of s gets a
                                        // "0" in front so it reads as a subtraction.
                                        if (logIndex == 2)
                                        {
                                            s = "0" + Log + s.Substring(i + 1, s.Length - i - 1);
                                        }
                                        else
                                        {
                                            s = s.Substring(0, logIndex - 2) + Log + s.Substring(i + 1, s.Length - i - 1);
                                        }
                                    }
                                    else
                                    {
                                        s = s.Substring(0, logIndex - 2) + Log + s.Substring(i + 1, s.Length - i - 1);
                                    }

                                }
                            }
                        }
                        else
                        {
                            // Without a comma, the whole argument is one value and its base-10
                            // logarithm is taken, so "log(100)" becomes "2".
                            if (PlusAndMinus(s.Substring(logIndex + 2, i - logIndex - 2)) > 0)
                            {
                                double Log10 = Math.Log10(PlusAndMinus(s.Substring(logIndex + 2, i - logIndex - 2)));
                                if (Log10 < 0)
                                {
                                    if (logIndex == 2)
                                    {
                                        s = "0" + Log10 + s.Substring(i + 1, s.Length - i - 1);
                                    }
                                    else
                                    {
                                        s = s.Substring(0, logIndex - 2) + Log10 + s.Substring(i + 1, s.Length - i - 1);
                                    }
                                }
                                else
                                {
                                    s = s.Substring(0, logIndex - 2) + Log10 + s.Substring(i + 1, s.Length - i - 1);
                                }
                            }
                            else
                            {
                                return double.MaxValue;
                            }
                        }
                        break;
                    }
                }
            }
            // Bracket groups are evaluated recursively and replaced by their values, so later
            // passes see plain numbers. For example, "2*(5-1)" becomes "2*4", and "sin((-3))"
            // becomes "sin(-3)" and then "sin-3".
            while (s.IndexOf('(') != -1)
            {
                int open = 0, close = 0, z = 0, brackex;
                for (brackex = 0; brackex < s.Length; brackex++)
                {
                    if (s[brackex] == ')')
                    {
                        int open1 = brackex - 1;
                        // A group directly followed by '^' stays bracketed for the power pass,
                        // which needs the brackets to keep a sign with its base, so "(-3)^2" gives
                        // 9.
                        if (brackex != s.Length - 1 && s[brackex + 1] == '^')
                        {
                            // This search only records in z that a later group not followed by '^'
                            // exists, so the outer while goes round again to evaluate it.
                            for (int k = brackex + 1; k < s.Length; k++)
                            {
                                if (k != s.Length - 1 && s[k] == ')' && s[k + 1] != '^')
                                {
                                    open1 = k - 1;
                                    z++;
                                    break;
                                }
                            }
                        }
                        else
                        {
                            open++;
                            for (; open1 > -1; open1--)
                            {
                                if (s[open1] == ')')
                                {
                                    open++;
                                }
                                if (s[open1] == '(')
                                {
                                    close++;
                                    z++;
                                    // open and close balance at the '(' that matches this ')'.
                                    if (open == close)
                                    {
                                        if (brackex != s.Length - 1)
                                        {
                                            // If the group starts s and its value is negative, "0"
                                            // goes in front, so "(-3)+2" becomes "0-3+2". A
                                            // negative value after an operator leaves "2+-3" or
                                            // "2--3", which the sign clean-up resolves, or "2*-3",
                                            // which MultiplyAndDivide reads directly.
                                            if (open1 == 0 && PlusAndMinus(s.Substring(open1 + 1, brackex - open1 - 1)) < 0)
                                            {
                                                s = "0" + PlusAndMinus(s.Substring(open1 + 1, brackex - open1 - 1)) + s.Substring(brackex + 1, s.Length - brackex - 1);
                                            }
                                            else
                                            {
                                                s = s.Substring(0, open1) + PlusAndMinus(s.Substring(open1 + 1, brackex - open1 - 1)) + s.Substring(brackex + 1, s.Length - brackex - 1);
                                            }
                                        }
                                        else
                                        {
                                            if (open1 == 0 && PlusAndMinus(s.Substring(open1 + 1, brackex - open1 - 1)) < 0)
                                            {
                                                s = "0" + PlusAndMinus(s.Substring(open1 + 1, brackex - open1 - 1));
                                            }
                                            else
                                            {
                                                s = s.Substring(0, open1) + PlusAndMinus(s.Substring(open1 + 1, brackex - open1 - 1));
                                            }
                                        }

                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
                // z stays 0 when a scan finds no group it can evaluate, for instance when the only
                // brackets left sit before a '^'. The loop then stops, since a '(' still in s
                // would otherwise keep it going.
                if (z == 0)
                    break;
            }
            // Powers are taken one '^' at a time from the left, so "2^3^2" becomes "8^2" and then
            // 64. sIndex2 and sIndex1 start on the neighbours of the first '^' and are widened to
            // cover the base and exponent. The branches cover a bracketed or plain base combined
            // with a bracketed or plain exponent.
            while (s.IndexOf('^') != -1)
            {
                int bracket = 0;
                int powIndex = s.IndexOf('^'), sIndex1 = powIndex + 1, sIndex2 = powIndex - 1, close1, open2;
                int cl, op;
                // The exponent is still in brackets. bracket counts from its '(' so that sIndex1
                // ends on the matching ')'.
                if (s[sIndex1] == '(')
                {
                    bracket = 1;
                    // Both base and exponent are bracketed. For "(2)^(3)", the backward scan stops
                    // on the '(' at 0 and the forward one on the ')' at 6. The insides "2" and "3"
                    // are evaluated recursively and s becomes "8".
                    if (s[sIndex2] == ')')
                    {
                        for (close1 = 0, open2 = 0; sIndex2 > -1; sIndex2--)
                        {
                            if (s[sIndex2] == ')')
                            {
                                close1++;
                            }
                            if (s[sIndex2] == '(')
                            {
                                open2++;
                                if (close1 == open2)
                                    break;
                            }
                        }
                        sIndex1++;
                        for (; sIndex1 < s.Length; sIndex1++)
                        {
                            if (s[sIndex1] == '(')
                            {
                                bracket++;
                            }
                            if (s[sIndex1] == ')')
                            {
                                bracket--;
                                if (bracket == 0)
                                    break;
                            }
                        }
                        double pow = Math.Pow(PlusAndMinus(s.Substring(sIndex2 + 1, powIndex - sIndex2 - 2)), PlusAndMinus(s.Substring(powIndex + 2, sIndex1 - powIndex - 2)));
                        // How the value is spliced back depends on whether the base group starts s
                        // and whether the exponent group ends it.
                        if (sIndex2 == 0)
                        {
                            if (sIndex1 == s.Length - 1)
                            {
                                s = "" + pow;
                            }
                            else
                            {
                                s = "" + pow + s.Substring(sIndex1 + 1, s.Length - sIndex1 - 2);
                            }
                        }
                        else
                        {
                            if (sIndex1 == s.Length - 1)
                            {
                                s = s.Substring(0, sIndex2 - 1) + pow;
                            }
                            else
                            {
                                s = s.Substring(0, sIndex2 - 1) + pow + s.Substring(sIndex1 + 1, s.Length - sIndex1 - 2);
                            }
                        }
                    }
                    else
                    {
                        // The base is a plain number. Scanning left to the nearest operator or '('
                        // finds where it begins; sIndex2 ends on that character, or at −1 when the
                        // base starts s.
                        for (; sIndex2 > -1; sIndex2--)
                        {
                            if (s[sIndex2] == '+' | s[sIndex2] == '-' | s[sIndex2] == '/' | s[sIndex2] == '*' | s[sIndex2] == '^' | s[sIndex2] == '(')
                                break;
                        }
                        sIndex1++;
                        for (; sIndex1 < s.Length; sIndex1++)
                        {
                            if (s[sIndex1] == '(')
                            {
                                bracket++;
                            }
                            if (s[sIndex1] == ')')
                            {
                                bracket--;
                                if (bracket == 0)
                                    break;
                            }
                        }
                        if (sIndex2 == -1)
                        {
                            if (sIndex1 == s.Length - 1)
                            {
                                s = "" + Math.Pow(double.Parse(s.Substring(0, powIndex)), PlusAndMinus(s.Substring(powIndex + 2, s.Length - powIndex - 3)));
                            }
                            else
                            {
                                s = "" + Math.Pow(double.Parse(s.Substring(0, powIndex)), PlusAndMinus(s.Substring(powIndex + 2, sIndex1 - powIndex - 3))) + s.Substring(sIndex1 + 1, s.Length - sIndex1 - 2);
                            }
                        }
                        else
                        {
                            if (sIndex1 == s.Length - 1)
                            {
                                s = s.Substring(0, sIndex2) + Math.Pow(double.Parse(s.Substring(sIndex2 + 1, powIndex - sIndex2 - 2)), PlusAndMinus(s.Substring(powIndex + 1)));
                            }
                            else
                            {
                                s = s.Substring(0, sIndex2) + Math.Pow(double.Parse(s.Substring(sIndex2 + 1, powIndex - sIndex2 - 2)), PlusAndMinus(s.Substring(powIndex + 1, sIndex1 - powIndex - 2))) + s.Substring(sIndex1 + 1, s.Length - sIndex1 - 2);
                            }
                        }
                    }
                }
                else
                {
                    // A minus right after '^' belongs to the exponent. Stepping past it keeps the
                    // operator scan from stopping on it, so "2^-1" reads −1 as the exponent and
                    // gives 0.5.
                    if (s[sIndex1] == '-')
                    {
                        sIndex1++;
                    }
                    // A bracketed base with a plain exponent, the usual shape after Change. For
                    // "(-3)^2", the scan finds the '(' at 0, "-3" is evaluated recursively, and s
                    // becomes "9".
                    if (s[sIndex2] == ')')
                    {
                        for (cl = 0, op = 0; sIndex2 > -1; sIndex2--)
                        {
                            if (s[sIndex2] == ')')
                            {
                                cl++;
                            }
                            if (s[sIndex2] == '(')
                            {
                                op++;
                                if (cl == op)
                                    break;
                            }

                        }
                        // A function name before the bracket belongs to the base, so sin(x)^2 is the
                        // square of sin(x). The call is bracketed whole and the pass starts again.
                        int name = sIndex2;
                        while (name > 0 && char.IsLetter(s[name - 1]))
                            name--;
                        if (name != sIndex2)
                        {
                            s = s.Substring(0, name) + "(" + s.Substring(name, powIndex - name) + ")" + s.Substring(powIndex);
                            continue;
                        }
                        // The exponent runs up to the next operator, a ')', or the end of s.
                        for (; sIndex1 < s.Length; sIndex1++)
                        {
                            if (s[sIndex1] == '+' | s[sIndex1] == '-' | s[sIndex1] == '/' | s[sIndex1] == '*' | s[sIndex1] == '^' | s[sIndex1] == ')')
                                break;
                        }
                        if (sIndex2 == -1 | sIndex2 == 0)
                        {
                            if (sIndex1 == s.Length)
                            {
                                s = "" + Math.Pow(PlusAndMinus(s.Substring(1, powIndex - 2)), double.Parse(s.Substring(powIndex + 1)));
                            }
                            else
                            {
                                s = "" + Math.Pow(PlusAndMinus(s.Substring(1, powIndex - 2)), double.Parse(s.Substring(powIndex + 1, sIndex1 - powIndex - 1))) + s.Substring(sIndex1, s.Length - sIndex1);
                            }
                        }
                        else
                        {
                            if (sIndex1 == s.Length)
                            {
                                s = s.Substring(0, sIndex2) + Math.Pow(PlusAndMinus(s.Substring(sIndex2 + 1, powIndex - sIndex2 - 2)), double.Parse(s.Substring(powIndex + 1)));
                            }
                            else
                            {
                                s = s.Substring(0, sIndex2) + Math.Pow(PlusAndMinus(s.Substring(sIndex2 + 1, powIndex - sIndex2 - 2)), double.Parse(s.Substring(powIndex + 1, sIndex1 - powIndex - 1))) + s.Substring(sIndex1, s.Length - sIndex1);
                            }
                        }
                    }
                    else
                    {
                        // Plain base and plain exponent. For "3^2+1", the base scan runs off the
                        // left end to −1, the exponent scan stops on '+', and s becomes "9+1".
                        for (; sIndex2 > -1; sIndex2--)
                        {
                            if (s[sIndex2] == '+' | s[sIndex2] == '-' | s[sIndex2] == '/' | s[sIndex2] == '*' | s[sIndex2] == '^' | s[sIndex2] == '(')
                                break;
                        }
                        for (; sIndex1 < s.Length; sIndex1++)
                        {
                            if (s[sIndex1] == '+' | s[sIndex1] == '-' | s[sIndex1] == '/' | s[sIndex1] == '*' | s[sIndex1] == '^' | s[sIndex1] == ')')
                                break;
                        }
                        // Zero raised to a negative power has no finite value, so the point is
                        // undefined.
                        if (double.Parse(s.Substring(sIndex2 + 1, powIndex - 1 - sIndex2)) == 0 && double.Parse(s.Substring(powIndex + 1, sIndex1 - powIndex - 1)) < 0)
                        {
                            return double.MaxValue;
                        }
                        if (sIndex1 == s.Length)
                        {
                            if (sIndex2 == -1)
                            {
                                s = "" + Math.Pow(double.Parse(s.Substring(0, powIndex)), double.Parse(s.Substring(powIndex + 1)));
                            }
                            else
                            {
                                s = s.Substring(0, sIndex2 + 1) + Math.Pow(double.Parse(s.Substring(sIndex2 + 1, powIndex - 1 - sIndex2)), double.Parse(s.Substring(powIndex + 1)));
                            }
                        }
                        else
                        {
                            if (sIndex2 == -1)
                            {
                                s = "" + Math.Pow(double.Parse(s.Substring(0, powIndex)), double.Parse(s.Substring(powIndex + 1, sIndex1 - powIndex - 1))) + s.Substring(sIndex1, s.Length - sIndex1);
                            }
                            else
                            {
                                s = s.Substring(0, sIndex2 + 1) + Math.Pow(double.Parse(s.Substring(sIndex2 + 1, powIndex - 1 - sIndex2)), double.Parse(s.Substring(powIndex + 1, sIndex1 - powIndex - 1))) + s.Substring(sIndex1, s.Length - sIndex1);
                            }
                        }
                    }
                }
            }
            int sinIndex, xIndex;
            double sin1, sin2, sin3;
            // By now the bracket pass has removed the call's brackets, so sin(0.5) reads "sin0.5".
            // sinIndex is the 'n'; the argument starts right after it and runs to the next
            // operator or the end of s.
            while (s.IndexOf("sin") != -1)
            {
                sinIndex = s.IndexOf("sin") + 2;
                xIndex = sinIndex + 1;
                // A negative argument, as in "sin-3", starts with its sign. The operator scan
                // therefore begins one place further on so it does not stop at that sign.
                if (s[xIndex] == '-')
                {
                    xIndex++;
                    for (; xIndex < s.Length; xIndex++)
                    {
                        if (s[xIndex] == '+' | s[xIndex] == '-' | s[xIndex] == '/' | s[xIndex] == '*' | s[xIndex] == '^')
                        {
                            // The argument, sign included, goes through PlusAndMinus, which pads
                            // the leading minus with a zero.
                            sin1 = Math.Sin(PlusAndMinus(s.Substring(sinIndex + 1, xIndex - sinIndex - 1)));
                            // When sin starts s, "0" goes in front so a negative result becomes a
                            // subtraction from 0. Before a positive result, the extra zero still
                            // parses to the same number.
                            if (sinIndex == 2)
                            {
                                s = "" + 0 + sin1 + s.Substring(xIndex, s.Length - xIndex);
                            }
                            else
                            {
                                s = s.Substring(0, sinIndex - 2) + sin1 + s.Substring(xIndex, s.Length - xIndex);
                            }
                            // Setting xIndex to s.Length + 1 ends the for loop after its
                            // increment, leaving xIndex at s.Length + 2. The check below reads
                            // that value as "already replaced".
                            xIndex = s.Length + 1;
                        }
                    }
                    if (xIndex == s.Length + 2)
                        continue;
                    // No operator followed the argument, so it runs to the end of s.
                    sin2 = Math.Sin(double.Parse(s.Substring(sinIndex + 1, s.Length - sinIndex - 1)));
                    if (sinIndex == 2)
                    {
                        s = "" + 0 + sin2;
                    }
                    else
                    {
                        s = s.Substring(0, sinIndex - 2) + sin2;
                    }

                }
                else
                {
                    // The same scan for an argument without a sign. Here too, s.Length + 1 plus
                    // the increment below marks a finished replacement.
                    while (xIndex < s.Length)
                    {
                        if (s[xIndex] == '+' | s[xIndex] == '-' | s[xIndex] == '/' | s[xIndex] == '*' | s[xIndex] == '^')
                        {
                            sin3 = Math.Sin(PlusAndMinus(s.Substring(sinIndex + 1, xIndex - sinIndex - 1)));
                            s = s.Substring(0, sinIndex - 2) + sin3 + s.Substring(xIndex, s.Length - xIndex);
                            xIndex = s.Length + 1;
                        }
                        xIndex++;
                    }
                    if (xIndex != s.Length + 2)
                    {
                        sin3 = Math.Sin(double.Parse(s.Substring(sinIndex + 1, s.Length - sinIndex - 1)));
                        s = s.Substring(0, sinIndex - 2) + sin3;
                    }
                }
            }
            int cosIndex, exIndex;
            double cos1, cos2, cos3;
            // The cos pass follows the sin pass step for step, with exIndex as the scan position.
            while (s.IndexOf("cos") != -1)
            {
                cosIndex = s.IndexOf("cos") + 2;
                exIndex = cosIndex + 1;
                if (s[exIndex] == '-')
                {
                    exIndex++;
                    for (; exIndex < s.Length; exIndex++)
                    {
                        if (s[exIndex] == '+' | s[exIndex] == '-' | s[exIndex] == '/' | s[exIndex] == '*' | s[exIndex] == '^')
                        {
                            cos1 = Math.Cos(PlusAndMinus(s.Substring(cosIndex + 1, exIndex - cosIndex - 1)));
                            if (cosIndex == 2)
                            {
                                s = "" + 0 + cos1 + s.Substring(exIndex, s.Length - exIndex);
                            }
                            else
                            {
                                s = s.Substring(0, cosIndex - 2) + cos1 + s.Substring(exIndex, s.Length - exIndex);
                            }
                            exIndex = s.Length + 1;
                        }
                    }
                    if (exIndex == s.Length + 2)
                        continue;
                    cos2 = Math.Cos(double.Parse(s.Substring(cosIndex + 1, s.Length - cosIndex - 1)));
                    if (cosIndex == 2)
                    {
                        s = "" + 0 + cos2;
                    }
                    else
                    {
                        s = s.Substring(0, cosIndex - 2) + cos2;
                    }
                }
                else
                {
                    while (exIndex < s.Length)
                    {
                        if (s[exIndex] == '+' | s[exIndex] == '-' | s[exIndex] == '/' | s[exIndex] == '*' | s[exIndex] == '^')
                        {
                            // This argument has no sign, so it is parsed directly as a number.
                            cos3 = Math.Cos(double.Parse(s.Substring(cosIndex + 1, exIndex - cosIndex - 1)));
                            s = s.Substring(0, cosIndex - 2) + cos3 + s.Substring(exIndex, s.Length - exIndex);
                            exIndex = s.Length + 1;
                        }
                        exIndex++;
                    }
                    if (exIndex != s.Length + 2)
                    {
                        cos3 = Math.Cos(double.Parse(s.Substring(cosIndex + 1, s.Length - cosIndex - 1)));
                        s = s.Substring(0, cosIndex - 2) + cos3;
                    }
                }
            }
            int tanIndex, yIndex;
            double tan1, tan2, tan3;
            while (s.IndexOf("tan") != -1)
            {
                // Same layout as the sin pass.
                tanIndex = s.IndexOf("tan") + 2;
                yIndex = tanIndex + 1;
                if (s[yIndex] == '-')
                {
                    yIndex++;
                    for (; yIndex < s.Length; yIndex++)
                    {
                        if (s[yIndex] == '+' | s[yIndex] == '-' | s[yIndex] == '/' | s[yIndex] == '*' | s[yIndex] == '^')
                        {
                            tan1 = Math.Tan(PlusAndMinus(s.Substring(tanIndex + 1, yIndex - tanIndex - 1)));
                            if (tanIndex == 2)
                            {
                                s = "" + 0 + tan1 + s.Substring(yIndex, s.Length - yIndex);
                            }
                            else
                            {
                                s = s.Substring(0, tanIndex - 2) + tan1 + s.Substring(yIndex, s.Length - yIndex);
                            }
                            yIndex = s.Length + 1;
                        }
                    }
                    if (yIndex == s.Length + 2)
                        continue;
                    tan2 = Math.Tan(double.Parse(s.Substring(tanIndex + 1, s.Length - tanIndex - 1)));
                    if (tanIndex == 2)
                    {
                        s = "" + 0 + tan2;
                    }
                    else
                    {
                        s = s.Substring(0, tanIndex - 2) + tan2;
                    }
                }
                else
                {
                    while (yIndex < s.Length)
                    {
                        if (s[yIndex] == '+' | s[yIndex] == '-' | s[yIndex] == '/' | s[yIndex] == '*' | s[yIndex] == '^')
                        {
                            tan3 = Math.Tan(PlusAndMinus(s.Substring(tanIndex + 1, yIndex - tanIndex - 1)));
                            s = s.Substring(0, tanIndex - 2) + tan3 + s.Substring(yIndex, s.Length - yIndex);
                            yIndex = s.Length + 1;
                        }
                        yIndex++;
                    }
                    if (yIndex != s.Length + 2)
                    {
                        tan3 = Math.Tan(double.Parse(s.Substring(tanIndex + 1, s.Length - tanIndex - 1)));
                        s = s.Substring(0, tanIndex - 2) + tan3;
                    }
                }
            }

            int sqrtIndex, zIndex;
            double sqrt1, sqrt2;
            // sqrtIndex is the 't', and the argument starts right after it.
            while (s.IndexOf("sqrt") != -1)
            {
                sqrtIndex = s.IndexOf("sqrt") + 3;
                zIndex = sqrtIndex + 1;
                // A negative argument has no real square root, so "sqrt-9" (from sqrt(-9)) returns
                // the undefined marker at once.
                if (s[zIndex] == '-')
                {
                    return double.MaxValue;
                }
                else
                {
                    while (zIndex < s.Length)
                    {
                        if (s[zIndex] == '+' | s[zIndex] == '-' | s[zIndex] == '/' | s[zIndex] == '*' | s[zIndex] == '^')
                        {
                            // The replacement starts at the 's', three places before sqrtIndex.
                            sqrt1 = Math.Sqrt(PlusAndMinus(s.Substring(sqrtIndex + 1, zIndex - sqrtIndex - 1)));
                            s = s.Substring(0, sqrtIndex - 3) + sqrt1 + s.Substring(zIndex, s.Length - zIndex);
                            zIndex = s.Length + 1;
                        }
                        zIndex++;
                    }
                    if (zIndex != s.Length + 2)
                    {
                        sqrt2 = Math.Sqrt(double.Parse(s.Substring(sqrtIndex + 1, s.Length - sqrtIndex - 1)));
                        s = s.Substring(0, sqrtIndex - 3) + sqrt2;
                    }
                }
            }

            // A function at the start of s can leave a negative value there; for example, "sin4"
            // becomes "-0.756…". The same padding as at the top turns it into "0-0.756…".
            if (s.IndexOf('-') == 0)
            {
                s = 0 + s;
            }
            // A negative value spliced in after an operator leaves pairs such as "2+-3" and
            // "2--3". "+-" loses its '+' to give "2-3", and "--" becomes '+' to give "2+3".
            while (s.IndexOf("+-") != -1)
            {
                int x = s.IndexOf("+-");
                s = s.Substring(0, x) + s.Substring(x + 1);
            }
            while (s.IndexOf("--") != -1)
            {
                int x = s.IndexOf("--");
                s = s.Substring(0, x) + '+' + s.Substring(x + 2);
            }
            // Splitting at the rightmost '+' or '-' makes the chain left-associative: "8-2-1"
            // becomes PlusAndMinus("8-2") − 1 = 5. The right piece holds no '+' or '-' except a
            // factor's sign, so MultiplyAndDivide can take it.
            for (int i = s.Length - 1; i > -1; i--)
            {
                if (s[i] == '+')
                {
                    return PlusAndMinus(s.Substring(0, i)) + MultiplyAndDivide(s.Substring(i + 1));
                }
                else if (s[i] == '-')
                {
                    // A '-' still preceded by '+' or '-' is the sign of the right-hand operand.
                    // The character before it is the real operator, so the left piece stops one
                    // place earlier.
                    if (s[i - 1] == '+')
                    {
                        return PlusAndMinus(s.Substring(0, i - 1)) + MultiplyAndDivide(s.Substring(i + 1)) * -1;
                    }
                    else if (s[i - 1] == '-')
                    {
                        return PlusAndMinus(s.Substring(0, i - 1)) - (MultiplyAndDivide(s.Substring(i + 1)) * -1);
                    }
                    else if (s[i - 1] == '/' | s[i - 1] == '*' | s[i - 1] == 'E')
                    {
                        // A '-' right after '/' or '*' is the sign of the next factor, and one
                        // after 'E' is the sign of an exponent, as in 1.2E-16 for a tiny value.
                        // MultiplyAndDivide or double.Parse reads it, so the scan skips it.
                        continue;
                    }
                    else
                    {
                        return PlusAndMinus(s.Substring(0, i)) - MultiplyAndDivide(s.Substring(i + 1));
                    }
                }

            }
            // No split was made, so s is a product chain, possibly with signed factors as in
            // "2*-3", or a single number, possibly in E notation.
            if (s.IndexOf('*') != -1 || s.IndexOf('/') != -1)
            {
                return MultiplyAndDivide(s);
            }
            else
            {
                // A lone number, such as "9" left by the power pass. Text that is not a number
                // throws here, and Draw marks the point undefined.
                return double.Parse(s);
            }
        }
        /// <summary>
        /// Replaces every x/X with the value of x in brackets, and every y/Y with that of y. The
        /// brackets keep negative coordinates intact as a unit, for example "x^2" with x = -3
        /// becomes "(-3)^2". A preceding character with code 48..59 (a digit, ':' or ';'), a ')',
        /// or for x a y, gets an inserted '*', so "2x" becomes "2*(-3)" and "xy" with y = 2 becomes
        /// "(-3)*(2)". len is refreshed after each change because the string grows.
        /// </summary>
        private static string Change(string s, double x, double y)
        {
            int len = s.Length, i;
            for (i = 0; i < len; i++)
            {
                // None of the function names the parser knows contain x or y. The text inserted
                // for an integer coordinate holds only digits, brackets, '*' and '-', so the loop
                // never matches its own insertions.
                if (s[i] == 'x' | s[i] == 'X')
                {
                    if (i != 0)
                    {
                        if ((s[i - 1] > 47 && s[i - 1] < 60) | s[i - 1] == ')' | s[i - 1] == 'y' | s[i - 1] == 'Y')
                        {
                            s = s.Substring(0, i) + "*(" + x + ")" + s.Substring(i + 1, len - i - 1);
                        }
                        else
                        {
                            s = s.Substring(0, i) + "(" + x + ")" + s.Substring(i + 1, len - i - 1);
                        }
                    }
                    else
                    {
                        s = "(" + x + ")" + s.Substring(i + 1, len - i - 1);
                    }
                    len = s.Length;
                }
            }
            for (i = 0; i < len; i++)
            {
                if (s[i] == 'y' | s[i] == 'Y')
                {
                    if (i != 0)
                    {
                        if ((s[i - 1] > 47 && s[i - 1] < 60) | s[i - 1] == ')')
                        {
                            s = s.Substring(0, i) + "*(" + y + ")" + s.Substring(i + 1, len - i - 1);
                        }
                        else
                        {
                            s = s.Substring(0, i) + "(" + y + ")" + s.Substring(i + 1, len - i - 1);
                        }
                    }
                    else
                    {
                        s = "(" + y + ")" + s.Substring(i + 1, len - i - 1);
                    }
                    len = s.Length;
                }
            }
            return s;
        }
        /// <summary>
        /// The Draw button handler. The Fill, ChangeYZ and nest handlers also go through it.
        /// </summary>
        private void DrawFunct_Click(object sender, EventArgs e)
        {
            Draw();
        }
        /// <summary>
        /// Clears panel1 and draws a flat cross through its centre with ticks every size pixels.
        /// The cross is not projected, but its centre is where Draw puts the 3D origin.
        /// </summary>
        public void axis()
        {
            Graphics gp1 = panel1.CreateGraphics();
            gp1.Clear(panel1.BackColor);
            if (ScaleParse.Text != "")
            {
                // Text that cannot be parsed, or a scale below 1, leaves the previous size in
                // place. The tick loops below step by size, so it must be positive.
                try
                {
                    // Text that cannot be parsed, or a scale below 1, leaves the previous size
                    // in place. The tick loops below step by size, so they need it positive.
                    if (int.Parse(ScaleParse.Text) > 0)
                        size = int.Parse(ScaleParse.Text);
                }
                catch { }
            }
            // (w, h) is the panel centre, the same point Draw maps the origin to.
            int h = panel1.Height / 2, w = panel1.Width / 2;
            gp1.DrawLine(Pens.Black, w, 0, w, panel1.Height);
            gp1.DrawLine(Pens.Black, 0, h, panel1.Width, h);
            // Ticks sit at centre ± k·size. With width 865 and size 15, they run right from 432 at
            // 447, 462, … up to 852. The second loop starts where the first stopped, just past the
            // right edge, and steps left through the same positions to the left edge. The spacing
            // uses size alone, so Enlarge and Shrink leave the ticks unchanged.
            while (w < panel1.Width)
            {
                gp1.DrawLine(Pens.Black, w, h - 10, w, h + 10);
                w += size;
            }
            while (w > 0)
            {
                gp1.DrawLine(Pens.Black, w, h - 10, w, h + 10);
                w -= size;
            }
            // The vertical ticks follow the same pattern along the y axis: from the centre down,
            // then back up.
            w = panel1.Width / 2;
            while (h < panel1.Height)
            {
                gp1.DrawLine(Pens.Black, w - 10, h, w + 10, h);
                h += size;
            }
            while (h > 0)
            {
                gp1.DrawLine(Pens.Black, w - 10, h, w + 10, h);
                h -= size;
            }
            gp1.Dispose();
        }
        public void Draw()
        {
            // With an empty formula box, Draw only shows a message and leaves the panel as it was.
            if (FunctionParse.Text != "")
            {
                // Split gives one more piece than there are separators, so equal lengths mean
                // equal numbers of '(' and ')'. Their order is not checked here.
                int openCount = FunctionParse.Text.Split('(').Length, closeCount = FunctionParse.Text.Split(')').Length;
                if (openCount != closeCount)
                {
                    MessageBox.Show("Please do not mess with my parser");
                    return;
                }
                string text = FunctionParse.Text;
                // Each round replaces the first 'p' with the digits of π and the first 'e' with
                // those of Math.E. The inserted numbers contain neither letter, so the loop ends.
                // Only lower-case p and e count, and no function name the parser knows contains
                // either.
                while (text.IndexOf('p') != -1 || text.IndexOf('e') != -1)
                {
                    int p = text.IndexOf('p'), e = text.IndexOf('e');
                    if (p != -1)
                    {
                        text = text.Substring(0, p) + Math.PI + text.Substring(p + 1);
                    }
                    if (e != -1)
                    {
                        text = text.Substring(0, e) + Math.E + text.Substring(e + 1);
                    }
                }
                // Fixes the panel at 865 × 545 before any point is projected, so the projection
                // centre is always (432, 272).
                panel1.Width = 865;
                panel1.Height = 545;
                panel1.Update();
                // Same rule as in axis: the scale changes only to a positive integer.
                if (ScaleParse.Text != "")
                {
                    try
                    {
                        if (int.Parse(ScaleParse.Text) > 0)
                            size = int.Parse(ScaleParse.Text);
                    }
                    catch { }
                }
                // The angle box is in degrees. Text that does not parse leaves alpha as it was;
                // any number, negatives included, is accepted.
                if (AngleParse.Text != "")
                {
                    try
                    {

                        alpha = (double.Parse(AngleParse.Text)) * Math.PI / 180;
                    }
                    catch { }
                }
                // x and y run over the integers −25 to 24 (half of 50 with integer division), so x
                // + 25 and y + 25 are the array indices 0 to 49. The function is sampled at these
                // unrotated coordinates; the rotations below only move where each sample is drawn.
                for (double x = (-heights.GetLength(0) / 2); x < (heights.GetLength(0) / 2); x++)
                {
                    for (double y = (-heights.GetLength(1) / 2); y < (heights.GetLength(1) / 2); y++)
                    {
                        double z1 = 0;
                        // Turns (x, y) about the vertical axis by RotateXYAngle degrees, then
                        // moves y1 by 3 units per CounterY step. With the angle at 90, x = 1 and y
                        // = 0 give x1 ≈ 0 and y1 = 1.
                        double x1 = x * Math.Cos(RotateXYAngle * Math.PI / 180) - y * Math.Sin(RotateXYAngle * Math.PI / 180);
                        double y1 = y * Math.Cos(RotateXYAngle * Math.PI / 180) + x * Math.Sin(RotateXYAngle * Math.PI / 180) + CounterY * 3;
                        try
                        {
                            // The surface height is scaled by SizeCounter, so Enlarge and Shrink
                            // also stretch the height. If evaluation throws, z1 takes the parser's
                            // undefined marker, so the point is left out like an undefined one.
                            heights[(int)(x + (heights.GetLength(0) / 2)), (int)(y + (heights.GetLength(1) / 2))] = PlusAndMinus(Change(text, x, y)) * SizeCounter;
                            // Tilts in the x–z plane by RotateXZAngle degrees, mixing x1 with the
                            // height, then shifts by 3 units per CounterX step.
                            x1 = x1 * Math.Cos(RotateXZAngle * Math.PI / 180) - heights[(int)(x + (heights.GetLength(0) / 2)), (int)(y + (heights.GetLength(1) / 2))] * Math.Sin(RotateXZAngle * Math.PI / 180) + CounterX * 3;
                            // z1 combines x1, as updated on the line above with its shift, with
                            // the height, and adds 3 per CounterZ step. With both angles at 0, z1
                            // is just the stored height plus 3·CounterZ.
                            z1 = (-x1) * (Math.Sin(RotateXZAngle * Math.PI / 180)) + (heights[(int)(x + (heights.GetLength(0) / 2)), (int)(y + (heights.GetLength(1) / 2))]) * (Math.Cos(RotateXZAngle * Math.PI / 180)) + CounterZ * 3;
                        }
                        catch
                        {
                            z1 = double.MaxValue;
                        }
                        try
                        {
                            // Oblique projection. The depth axis is drawn slanted by alpha, with
                            // screen Y pointing down. Example with size 15, SizeCounter 1, alpha
                            // 30°, x1 = 1, y1 = 2, z1 = 0: X = 432 + 15 × (1 + 2 × 0.866) ≈ 472,
                            // and Y = 272 − 15 × (0 + 2 × 0.5) = 257. With YandZ false, y1 and z1
                            // trade places.
                            if (YandZ)
                            {
                                points[(int)(x + (heights.GetLength(0) / 2)), (int)(y + (heights.GetLength(1) / 2))].X = (int)(panel1.Width / 2 + ((size * SizeCounter)) * (x1 + (y1) * (Math.Cos(alpha))));
                                points[(int)(x + (heights.GetLength(0) / 2)), (int)(y + (heights.GetLength(1) / 2))].Y = (int)(panel1.Height / 2 - ((size * SizeCounter)) * (z1 + (y1) * (Math.Sin(alpha))));
                            }
                            else
                            {
                                points[(int)(x + (heights.GetLength(0) / 2)), (int)(y + (heights.GetLength(1) / 2))].X = (int)(panel1.Width / 2 + ((size * SizeCounter)) * (x1 + (z1) * (Math.Cos(alpha))));
                                points[(int)(x + (heights.GetLength(0) / 2)), (int)(y + (heights.GetLength(1) / 2))].Y = (int)(panel1.Height / 2 - ((size * SizeCounter)) * (y1 + (z1) * (Math.Sin(alpha))));
                            }
                        }
                        catch
                        {
                            // If the projection above throws, the point falls back to the
                            // YandZ-true layout.
                            points[(int)(x + (heights.GetLength(0) / 2)), (int)(y + (heights.GetLength(1) / 2))].X = (int)(panel1.Width / 2 + ((size * SizeCounter)) * (x1 + (y1) * (Math.Cos(alpha))));
                            points[(int)(x + (heights.GetLength(0) / 2)), (int)(y + (heights.GetLength(1) / 2))].Y = (int)(panel1.Height / 2 - ((size * SizeCounter)) * (z1 + (y1) * (Math.Sin(alpha))));
                        }
                    }
                }
                // axis, called next, clears the panel again with its own Graphics and draws the
                // axes, so the surface is painted over them.
                Graphics gp = panel1.CreateGraphics();
                gp.Clear(panel1.BackColor);
                axis();
                // Cells are painted in index order, each cell's fill before its net lines. A later
                // quad covers what earlier ones drew wherever they overlap.
                for (int i = 0; i < points.GetLength(0); i++)
                {
                    for (int j = 0; j < points.GetLength(1); j++)
                    {
                        if (fill)
                        {
                            // For i or j at 49, the [i + 1] or [j + 1] neighbour is out of range.
                            // The exception goes to the empty catch, so the last row and column
                            // get no quad.
                            try
                            {
                                // The quad is drawn only when its four corners lie inside the
                                // panel widened by about 20 to 30 pixels. Points from undefined
                                // values (double.MaxValue) project far outside this box and are
                                // left out.
                                if (MinOrMaxOfFour(points[i, j].X, points[i, j + 1].X, points[i + 1, j].X, points[i + 1, j + 1].X, !fill) < panel1.Width + 20 && MinOrMaxOfFour(points[i, j].X, points[i, j + 1].X, points[i + 1, j].X, points[i + 1, j + 1].X, fill) > -20 && MinOrMaxOfFour(points[i, j].Y, points[i, j + 1].Y, points[i + 1, j].Y, points[i + 1, j + 1].Y, !fill) < panel1.Height + 20 && MinOrMaxOfFour(points[i, j].Y, points[i, j + 1].Y, points[i + 1, j].Y, points[i + 1, j + 1].Y, fill) > -30)
                                {
                                    // The colour follows the cell height: red, green and blue come
                                    // from |z·4|, |z·3| and |z·2| wrapped at 255, 205 and 155, with
                                    // green and blue raised by 50 and 100, so each stays within
                                    // 0..255. A failure inside the try skips the cell.
                                    Color cellColor = Color.FromArgb((int)Math.Abs(heights[i, j] * 4 % 255), (int)Math.Abs(heights[i, j] * 3 % 205) + 50, (int)Math.Abs(heights[i, j] * 2 % 155) + 100);
                                    // The corners go round the cell — (i, j), (i, j + 1), (i + 1,
                                    // j + 1), (i + 1, j) — so in grid order the outline does not
                                    // cross itself.
                                    Point[] p = new Point[4];
                                    p[0] = points[i, j];
                                    p[1] = points[i, j + 1];
                                    p[2] = points[i + 1, j + 1];
                                    p[3] = points[i + 1, j];
                                    using (SolidBrush brush = new SolidBrush(cellColor))
                                        gp.FillPolygon(brush, p);
                                }
                            }
                            catch { }
                        }
                        if (net)
                        {
                            // Black at alpha 100 of 255, so the net shows as a semi-transparent
                            // line over the fill.
                            Color netColor = Color.FromArgb(100, 0, 0, 0);
                            try
                            {
                                // The j check keeps the last column inside the array. The line to
                                // (i, j + 1) is drawn only when both ends lie inside the same
                                // widened box the fill uses.
                                if (j < points.GetLength(1) - 1 && points[i, j].X < panel1.Width + 20 && points[i, j].Y < panel1.Height + 20 && points[i, j].X > -20 && points[i, j].Y > -30 && points[i, j + 1].X < panel1.Width + 20 && points[i, j + 1].Y < panel1.Height + 20 && points[i, j + 1].X > -20 && points[i, j + 1].Y > -30)
                                {
                                    using (Pen pen = new Pen(netColor))
                                        gp.DrawLine(pen, points[i, j], points[i, j + 1]);
                                }
                            }
                            catch { }
                            try
                            {
                                // The same test for the line to the neighbour in the next row.
                                if (i < points.GetLength(0) - 1 && points[i, j].X < panel1.Width + 20 && points[i, j].Y < panel1.Height + 20 && points[i, j].X > -20 && points[i, j].Y > -30 && points[i + 1, j].X < panel1.Width + 20 && points[i + 1, j].Y < panel1.Height + 20 && points[i + 1, j].X > -20 && points[i + 1, j].Y > -30)
                                {
                                    using (Pen pen = new Pen(netColor))
                                        gp.DrawLine(pen, points[i, j], points[i + 1, j]);
                                }
                            }
                            catch { }
                        }
                    }
                }
                gp.Dispose();
            }
            else
            {
                MessageBox.Show("You wrote nothng");
            }
        }
        private void Fill_Click(object sender, EventArgs e)
        {
            // Flips the fill flag and redraws through the Draw button handler.
            fill = !fill;
            DrawFunct_Click(sender, e);
        }
        private void RotateXY_Click(object sender, EventArgs e)
        {
            // Ten degrees per click, so 36 clicks bring the view back to where it started.
            RotateXYAngle += 10;
            Draw();
        }
        private void Enlarge_Click(object sender, EventArgs e)
        {
            // Two clicks make SizeCounter 4: x and y spread four times as far on screen and
            // heights sixteen times.
            SizeCounter = SizeCounter * 2;
            Draw();
        }
        private void Shrink_Click(object sender, EventArgs e)
        {
            // Halving and doubling a power of two are exact in double, so one Shrink after one
            // Enlarge returns SizeCounter to exactly 1.
            SizeCounter = SizeCounter / 2;
            Draw();
        }
        private void RotateXZ_Click(object sender, EventArgs e)
        {
            // Tilts the x–z view by a further 10° per click.
            RotateXZAngle += 10;
            Draw();
        }
        private void XPlus_Click(object sender, EventArgs e)
        {
            // One click moves the surface 3 units along x1, which is 3·size·SizeCounter pixels
            // sideways: 45 pixels with the defaults.
            CounterX++;
            Draw();
        }
        private void XMinus_Click(object sender, EventArgs e)
        {
            CounterX--;
            Draw();
        }
        private void YPLus_Click(object sender, EventArgs e)
        {
            // CounterY shifts y1, which lies on the slanted axis. With the defaults, one click
            // moves the picture about 3·15·cos 30° ≈ 39 pixels right and 3·15·sin 30° = 22.5 up.
            CounterY++;
            Draw();
        }
        private void YMinus_Click(object sender, EventArgs e)
        {
            CounterY--;
            Draw();
        }
        private void ZPlus_Click(object sender, EventArgs e)
        {
            // CounterZ shifts z1, which with YandZ true moves the picture straight up: 45 pixels
            // per click with the defaults.
            CounterZ++;
            Draw();
        }
        private void ZMinus_Click(object sender, EventArgs e)
        {
            CounterZ--;
            Draw();
        }
        /// <summary>
        /// Restores every view field to its starting value and writes the matching text into
        /// ScaleParse and AngleParse. Draw reads those boxes, so old text left there would bring
        /// the old scale or angle back.
        /// </summary>
        private void Rset_Click(object sender, EventArgs e)
        {
            fill = true;
            net = true;
            SizeCounter = 1;
            size = 15;
            ScaleParse.Text = "15";
            CounterX = 0;
            CounterY = 0;
            CounterZ = 0;
            RotateXYAngle = 0;
            RotateXZAngle = 0;
            YandZ = true;
            alpha = Math.PI / 6;
            AngleParse.Text = "30";
            // Clears the panel first, so the old picture is gone even when an empty formula box
            // makes Draw only show its message.
            Graphics gp = panel1.CreateGraphics();
            gp.Clear(panel1.BackColor);
            gp.Dispose();
            Draw();
        }
        /// <summary>
        /// Returns the smallest of the four values when min is true and the largest when it is
        /// false. The draw loop passes `fill`, which is true there, for the minimum, checked
        /// against the panel's left and top edges, and `!fill` for the maximum, checked against
        /// its right and bottom edges.
        /// </summary>
        private double MinOrMaxOfFour(double x1, double x2, double x3, double x4, bool min)
        {
            // Sorting a four-element copy puts the smallest value first and the largest last.
            double[] arr = { x1, x2, x3, x4 };
            Array.Sort(arr);
            if (min)
            {
                return arr[0];
            }
            else
            {
                return arr[3];
            }
        }

        private void ChangeYZ_Click(object sender, EventArgs e)
        {
            // Swaps which of y1 and z1 goes on the slanted axis, then redraws.
            YandZ = !YandZ;
            DrawFunct_Click(sender, e);
        }

        private void nest_Click(object sender, EventArgs e)
        {
            // Turns the grid lines on or off, then redraws.
            net = !net;
            DrawFunct_Click(sender, e);
        }
        private void FunctionParse_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Pressing Enter in any input box redraws.
            if (e.KeyChar == (char)Keys.Enter)
            {
                Draw();
            }
        }
        private void AngleParse_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                Draw();
            }
        }
        private void ScaleParse_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                Draw();
            }
        }
    }
}
