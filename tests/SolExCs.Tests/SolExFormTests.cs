[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace SolExCs.Tests
{
    using System;
    using System.Globalization;
    using System.Linq;
    using System.Reflection;
    using System.Threading;
    using System.Windows.Forms;
    using Xunit;

    /// <summary>
    ///   Drives the real SolEx window: its boxes and buttons are private fields, reached by reflection
    /// </summary>
    public sealed class Window : IDisposable
    {
        /// <summary>
        ///   The form under test
        /// </summary>
        private readonly SolExForm form = new SolExForm();

        /// <summary>
        /// Initializes a new instance of the Window class and shows the form
        /// </summary>
        public Window()
        {
            // Showing the form runs its load handler, which sets the starting values the tests
            // read.
            this.form.Show();
        }

        /// <summary>
        ///   Gets the text of the output window
        /// </summary>
        public string Output
        {
            get { return this.Get<RichTextBox>("OPWindow").Text; }
        }

        /// <summary>
        /// A control of the form by its field name
        /// </summary>
        /// <typeparam name="T">The control type</typeparam>
        /// <param name="name">The field name</param>
        /// <returns>The control</returns>
        public T Get<T>(string name)
        {
            // A renamed field gives a null FieldInfo and a NullReferenceException here.
            return (T)typeof(SolExForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(this.form);
        }

        /// <summary>
        /// Types text into a box
        /// </summary>
        /// <param name="name">The field name of the box</param>
        /// <param name="text">The text</param>
        /// <returns>This window</returns>
        public Window Type(string name, string text)
        {
            // Setting Text raises the box's change handlers as typing would.
            this.Get<TextBox>(name).Text = text;
            return this;
        }

        /// <summary>
        /// Clicks a button and gives the table rows of the output window
        /// </summary>
        /// <param name="name">The field name of the button</param>
        /// <returns>The rows of the text that the click appended that start with a number, split at tabs</returns>
        public double[][] Click(string name)
        {
            // Only the text this click appends is parsed.
            int before = this.Output.Length;
            this.Get<Button>(name).PerformClick();
            // Table rows contain tabs and start with a digit; headings start with letters. Output
            // and double.Parse both use the current culture.
            return this.Output.Substring(before).Split('\n').Where(l => l.Contains("\t") && char.IsDigit(l[0])).Select(l => l.Split('\t').Select(double.Parse).ToArray()).ToArray();
        }

        /// <summary>
        /// The saturation pressure written by the last run
        /// </summary>
        /// <returns>The pressure, bars</returns>
        public double Saturation()
        {
            // The most recent run's line; throws when no run wrote one.
            string line = this.Output.Split('\n').Last(l => l.StartsWith("Saturation pressure: "));
            // The value is the third space-separated word.
            return double.Parse(line.Split(' ')[2]);
        }

        /// <summary>
        /// Closes the form
        /// </summary>
        public void Dispose()
        {
            this.form.Dispose();
        }
    }

    /// <summary>
    ///   Tests of the jobs of the SolEx window and the branches they rest on
    /// </summary>
    public class SolExFormTests
    {
        /// <summary>
        /// The window opens with the Stromboli values and Form_Load's choices
        /// </summary>
        [Fact]
        public void StartShowsStromboliDefaults()
        {
            using (Window w = new Window())
            {
                // Defaults of the window.
                Assert.Equal("3.67", w.Get<TextBox>("H2OBox").Text);
                Assert.Equal("4890", w.Get<TextBox>("CO2Box").Text);
                Assert.Equal("52.12", w.Get<TextBox>("SiBox").Text);
                Assert.Equal("1153", w.Get<TextBox>("TBox").Text);
                Assert.Equal("Closed System", w.Get<ComboBox>("degasStyleBox").Text);
                Assert.Equal("C", w.Get<ComboBox>("corkBox").Text);
                Assert.Equal("PI parameterisation", w.Get<ComboBox>("paramBox").Text);
            }
        }

        /// <summary>
        /// Typing an oxide shows the Dixon PI; the switches grey the right boxes; the bounds are written back
        /// </summary>
        [Fact]
        public void LiveInputsComputePiGreyAndBound()
        {
            using (Window w = new Window())
            {
                w.Type("MgBox", "9");
                // Moles per 100 g of oxide; Al2O3, K2O and Na2O count two cations each.
                double si = 52.12 / 60, al = 16.38 / 102 * 2, fe = 5.82 / 72, ca = 10.72 / 56, k = 1.89 / 94 * 2, na = 2.47 / 62 * 2, mg = 9.0 / 40;
                double sum = si + al + fe + ca + k + na + mg;
                double pi = ((-6.5 * (si + al)) + (20.17 * (ca + (0.8 * k) + (0.7 * na) + (0.4 * mg) + (0.4 * fe)))) / sum;
                // The PI box shows four decimals with a dot.
                Assert.Equal(pi.ToString("0.0000", CultureInfo.InvariantCulture), w.Get<TextBox>("PIBox").Text);

                w.Get<CheckBox>("PISwitch").Checked = true;
                Assert.True(w.Get<TextBox>("PIBox").Enabled);
                Assert.False(w.Get<TextBox>("SiBox").Enabled);
                Assert.False(w.Get<TextBox>("PBox").Enabled);
                w.Get<CheckBox>("PofICheckBox").Checked = true;
                Assert.True(w.Get<TextBox>("PBox").Enabled);

                // These boxes have no focus, so their bounds apply at once: NNO to 0.5, P to 6,
                // SiO2 to 52.99.
                w.Type("nnoBox", "0.2").Type("PBox", "2");
                w.Get<CheckBox>("PISwitch").Checked = false;
                w.Type("SiBox", "60");
                Assert.Equal("0.5", w.Get<TextBox>("nnoBox").Text);
                Assert.Equal("6", w.Get<TextBox>("PBox").Text);
                Assert.Equal("52.99", w.Get<TextBox>("SiBox").Text);

                // A focused box keeps an out-of-bound value; it is bounded only when focus leaves.
                w.Get<TextBox>("PBox").Focus();
                Assert.Equal("5", w.Type("PBox", "5").Get<TextBox>("PBox").Text);
                w.Get<TextBox>("nnoBox").Focus();
                Assert.Equal("0", w.Type("nnoBox", "0").Get<TextBox>("nnoBox").Text);
                // Focus moving to nnoBox bounded the 5 in PBox to 6.
                Assert.Equal("6", w.Get<TextBox>("PBox").Text);
            }
        }

        /// <summary>
        /// Reset brings the Stromboli values back
        /// </summary>
        [Fact]
        public void ResetRestoresStromboli()
        {
            using (Window w = new Window())
            {
                w.Type("H2OBox", "1").Type("CaBox", "12").Type("nnoBox", "3");
                // Toggling the switch before Reset checks that Reset restores the computed PI too.
                w.Get<CheckBox>("PISwitch").Checked = true;
                w.Get<CheckBox>("PISwitch").Checked = false;
                w.Click("resetButton");
                Assert.Equal("3.67", w.Get<TextBox>("H2OBox").Text);
                Assert.Equal("10.72", w.Get<TextBox>("CaBox").Text);
                Assert.Equal("1.80", w.Get<TextBox>("nnoBox").Text);
                Assert.Equal("-0.0534", w.Get<TextBox>("PIBox").Text);
            }
        }

        /// <summary>
        /// Run writes the degassing path from saturation down to 6 bars, losing volatiles on the way
        /// </summary>
        [Fact]
        public void RunWritesDegassingPath()
        {
            using (Window w = new Window())
            {
                double[][] rows = w.Click("runButton");
                // Rows + 1 rows.
                Assert.Equal(21, rows.Length);
                Assert.Equal(w.Saturation(), rows[0][0], 1);
                Assert.Equal(6.0, rows[20][0], 1);
                // No gas at the saturation pressure.
                Assert.Equal(0.0, rows[0][9], 3);
                Assert.True(rows[20][1] < 3.67 && rows[20][2] < 4890 && rows[20][3] < 3560 && rows[20][9] > 0);
                // Gas mole fractions sum to 1, to printed precision.
                Assert.Equal(1.0, rows[10][5] + rows[10][6] + rows[10][7] + rows[10][8], 3);
            }
        }

        /// <summary>
        /// Under a culture with a decimal comma the dot inputs and the PI box read as under the invariant culture
        /// </summary>
        [Fact]
        public void CommaDecimalCultureReadsDotInputs()
        {
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            try
            {
                double invariant;
                Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
                using (Window w = new Window())
                {
                    invariant = w.Click("runButton")[0][0];
                }

                // A decimal-comma culture.
                Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
                using (Window w = new Window())
                {
                    // The computed PI gives an identical result.
                    Assert.Equal(invariant, w.Click("runButton")[0][0]);
                    w.Get<CheckBox>("PISwitch").Checked = true;
                    // The typed PI holds only four decimals, so the result differs slightly.
                    Assert.InRange(w.Click("runButton")[0][0], invariant - 1, invariant + 1);
                }
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        /// <summary>
        /// Isobars writes the H2O-CO2 isobar at the melt's saturation pressure
        /// </summary>
        [Fact]
        public void IsobarsWritesIsobar()
        {
            using (Window w = new Window())
            {
                double[][] rows = w.Click("isobarButton");
                Assert.Contains("(saturation pressure of the melt)", w.Output);
                Assert.Equal(11, rows.Length);
                // A gas with no H2O dissolves no H2O, and pure H2O dissolves no CO2.
                Assert.Equal(0.0, rows[0][1]);
                Assert.Equal(0.0, rows[10][2]);
                Assert.True(rows[10][1] > rows[5][1] && rows[0][2] > rows[5][2]);
            }
        }

        /// <summary>
        /// Open and closed degassing differ at the same end pressure; the closed run conserves H2O and CO2
        /// </summary>
        [Fact]
        public void ClosedConservesMassAndOpenDiffers()
        {
            using (Window w = new Window())
            {
                // Row 12 of 21 lies well inside the path.
                double[] closed = w.Click("runButton")[12];
                double gas = closed[9] / 100;
                // Gas molar mass from the printed mole fractions.
                double molar = (closed[5] * 18.015) + (closed[6] * 44.01) + (closed[7] * 64.06) + (closed[8] * 36.46);
                // Tolerances follow the rounding of the printed columns.
                Assert.Equal(3.67 / 100, ((1 - gas) * closed[1] / 100) + (gas * closed[5] * 18.015 / molar), 4);
                Assert.Equal(4890 / 1e6, ((1 - gas) * closed[2] / 1e6) + (gas * closed[6] * 44.01 / molar), 5);

                // Index 1 is open system.
                w.Get<ComboBox>("degasStyleBox").SelectedIndex = 1;
                double[] open = w.Click("runButton")[12];
                Assert.Contains("Open system degassing", w.Output);
                // Both runs start at the same saturation pressure and end at 6 bars, so their
                // target pressures agree.
                Assert.Equal(closed[0], open[0]);
                Assert.NotEqual(closed[1], open[1]);
                Assert.NotEqual(closed[9], open[9]);
            }
        }

        /// <summary>
        /// The SiO2 parameterisation gives another result; a PI typed directly equal to the computed one gives the same
        /// </summary>
        [Fact]
        public void ParameterisationsPiSio2AndTypedPi()
        {
            using (Window w = new Window())
            {
                w.Click("runButton");
                double computed = w.Saturation();
                w.Get<CheckBox>("PISwitch").Checked = true;
                w.Click("runButton");
                Assert.Contains("PI typed directly, PI = -0.0534", w.Output);
                // The typed PI is the computed one rounded to four decimals, so the ratio agrees
                // to three.
                Assert.Equal(1.0, w.Saturation() / computed, 3);
                w.Get<CheckBox>("PISwitch").Checked = false;
                w.Get<ComboBox>("paramBox").SelectedIndex = 1;
                w.Click("runButton");
                // 10.9 - 0.22 x 52.12 = -0.5664.
                Assert.Contains("SiO2 parameterisation (SiO2 = 52.12 wt%), PI = -0.5664", w.Output);
                Assert.NotEqual(computed, w.Saturation());
            }
        }

        /// <summary>
        /// The temperature read as kelvin gives another result than read as Celsius
        /// </summary>
        [Fact]
        public void CelsiusAndKelvin()
        {
            using (Window w = new Window())
            {
                w.Click("runButton");
                double celsius = w.Saturation();
                // Index 1 reads the temperature as kelvin.
                w.Get<ComboBox>("corkBox").SelectedIndex = 1;
                w.Click("runButton");
                Assert.Contains("T = 1153.0 K", w.Output);
                Assert.NotEqual(celsius, w.Saturation());
            }
        }

        /// <summary>
        /// A pressure of interest below saturation ends the path there; above it the melt is undersaturated
        /// </summary>
        [Fact]
        public void PressureOfInterestBelowAndAboveSaturation()
        {
            using (Window w = new Window())
            {
                w.Get<CheckBox>("PofICheckBox").Checked = true;
                w.Type("PBox", "1000");
                // The last row is exactly the pressure of interest.
                Assert.Equal(1000.0, w.Click("runButton").Last()[0]);
                double saturation = w.Saturation();
                // Rounded up and 10 bars added so the typed pressure lies above saturation.
                w.Type("PBox", Math.Ceiling(saturation + 10).ToString("0"));
                Assert.Empty(w.Click("runButton"));
                Assert.Contains("The melt is undersaturated at " + Math.Ceiling(saturation + 10).ToString("0.0") + " bars: its saturation pressure is " + saturation.ToString("0.0"), w.Output);
            }
        }

        /// <summary>
        /// An emptied CO2 box is read as 0: a pure-H2O melt saturates where pure water dissolves its H2O
        /// </summary>
        [Fact]
        public void EmptyCo2BoxGivesPureWaterSaturation()
        {
            using (Window w = new Window())
            {
                w.Type("CO2Box", string.Empty).Type("SBox", "0").Type("ClBox", "0");
                double[][] path = w.Click("runButton");
                // No CO2 in the melt, so the gas holds no CO2.
                Assert.Equal(0.0, path[0][2]);
                Assert.Equal(1.0, path[0][5] + path[0][7] + path[0][8], 4);
                w.Get<CheckBox>("PofICheckBox").Checked = true;
                // The pressure of interest is saturation rounded to 0.1 bar, so only two decimals
                // of H2O are expected.
                w.Type("PBox", w.Saturation().ToString("0.0"));
                // Row 10 is pure H2O gas, which at saturation dissolves the melt's 3.67 wt%.
                Assert.Equal(3.67, w.Click("isobarButton")[10][1], 2);
            }
        }

        /// <summary>
        /// A melt with no H2O and no CO2 gets a message, not a table
        /// </summary>
        [Fact]
        public void NoWaterNoCarbonGivesMessage()
        {
            using (Window w = new Window())
            {
                w.Type("H2OBox", "0").Type("CO2Box", "0");
                Assert.Empty(w.Click("runButton"));
                Assert.Empty(w.Click("isobarButton"));
                Assert.Contains("The melt has no H2O and no CO2", w.Output);
            }
        }

        /// <summary>
        /// Pure-H2O and pure-CO2 solubility at 1000 bars and 1200 C with PI = 0, worked out by hand from Dixon et al. (1995),
        /// Dixon (1997) and Redlich-Kwong
        /// </summary>
        [Fact]
        public void PureGasSolubilitiesMatchHandValues()
        {
            using (Window w = new Window())
            {
                // PI 0, 1000 bars, and 1200 taken as Celsius, used below as 1473 K.
                w.Get<CheckBox>("PISwitch").Checked = true;
                w.Get<CheckBox>("PofICheckBox").Checked = true;
                w.Type("PIBox", "0").Type("PBox", "1000").Type("TBox", "1200");
                double[][] rows = w.Click("isobarButton");

                double t = 1473;
                // Plain bisection, independent of the Newton solvers under test.
                Func<Func<double, double>, double, double, double> root = (f, lo, hi) =>
                {
                    for (int i = 0; i < 200; i++)
                    {
                        double mid = (lo + hi) / 2;
                        lo = f(mid) > 0 ? lo : mid;
                        hi = f(mid) > 0 ? mid : hi;
                    }

                    return lo;
                };
                Func<double, double, double> phi = (tc, pc) =>
                {
                    double bigA = 0.42748 * (1000 / pc) * Math.Pow(tc / t, 2.5), bigB = 0.08664 * (1000 / pc) * (tc / t);
                    // The cubic is negative at Z = B (-2 B^2) and positive at 10.
                    double z = root(x => (x * x * x) - (x * x) + ((bigA - bigB - (bigB * bigB)) * x) - (bigA * bigB), bigB, 10);
                    return Math.Exp(z - 1 - Math.Log(z - bigB) - (bigA / bigB * Math.Log(1 + (bigB / z))));
                };

                // With PI = 0 the carbonate constant is 7.94e-7 x 0.762; row 0 is pure CO2 gas.
                double xCO3 = 7.94e-7 * 0.762 * phi(304.1, 73.8) * 1000 * Math.Exp(-23 * 999 / (83.15 * t));
                Assert.Equal(1e6 * 44.01 * xCO3 / ((44.01 * xCO3) + (36.6 * (1 - xCO3))), rows[0][2], 0);
                double xH2Om = 3.28e-5 * phi(647.1, 220.6) * 1000 * Math.Exp(-12 * 999 / (83.15 * t));
                double xOH = root(x => (2 * Math.Log(x)) - Math.Log(xH2Om * (1 - xH2Om - x)) + 0.403 + (15.333 * x) + (10.894 * xH2Om), 0, 1 - xH2Om);
                double xB = xH2Om + (xOH / 2);
                // Row 10 is pure H2O gas.
                Assert.Equal(100 * 18.015 * xB / ((18.015 * xB) + (36.6 * (1 - xB))), rows[10][1], 3);
            }
        }
    }
}
