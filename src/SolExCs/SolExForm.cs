namespace SolExCs
{
    using System;
    using System.Globalization;
    using System.Windows.Forms;

    /// <summary>
    ///   The form class for SolEx
    /// </summary>
    public partial class SolExForm
    {
        // variables - loaded from the user input fields
        /// <summary>
        ///   CO2 wt%
        /// </summary>
        private double CO2;

        /// <summary>
        ///   H2O wt%
        /// </summary>
        private double H2O;

        /// <summary>
        ///   S ppm
        /// </summary>
        private double S;

        /// <summary>
        ///   Cl ppm
        /// </summary>
        private double Cl;

        /// <summary>
        ///   Si mol
        /// </summary>
        private double Simol;

        /// <summary>
        ///   Si wt%
        /// </summary>
        private double Siwt;

        /// <summary>
        ///   Al mol
        /// </summary>
        private double Almol;

        /// <summary>
        ///   Al wt%
        /// </summary>
        private double Alwt;

        /// <summary>
        ///   Ca mol
        /// </summary>
        private double Camol;

        /// <summary>
        ///   Ca wt%
        /// </summary>
        private double Cawt;

        /// <summary>
        ///   Fe2 mol
        /// </summary>
        private double Fe2mol;

        /// <summary>
        ///   Fe2 wt%
        /// </summary>
        private double Fe2wt;

        /// <summary>
        ///   Fe3 mol
        /// </summary>
        private double Fe3mol;

        /// <summary>
        ///   Fe3 wt%
        /// </summary>
        private double Fe3wt;

        /// <summary>
        ///   Na mol
        /// </summary>
        private double Namol;

        /// <summary>
        ///   Na wt%
        /// </summary>
        private double Nawt;

        /// <summary>
        ///   Mg mol
        /// </summary>
        private double Mgmol;

        /// <summary>
        ///   Mg wt%
        /// </summary>
        private double Mgwt;

        /// <summary>
        ///   K mol
        /// </summary>
        private double Kmol;

        /// <summary>
        ///   K wt%
        /// </summary>
        private double Kwt;

        /// <summary>
        ///   SiO2 wt% from SiBox
        /// </summary>
        private double SiO2;

        /// <summary>
        ///   T
        /// </summary>
        private double T;

        /// <summary>
        ///   P
        /// </summary>
        private double P;

        /// <summary>
        ///   PI
        /// </summary>
        private double PI;

        /// <summary>
        ///   NNO
        /// </summary>
        private double NNO;

        // Variables - set based on user's input active regions
        /// <summary>
        ///   Use PI parameterisation switch
        /// </summary>
        private bool pisol;

        /// <summary>
        ///   "Use P of " switch
        /// </summary>
        private bool PofI;

        /// <summary>
        ///   C or K switch
        /// </summary>
        private bool cork;

        /// <summary>
        ///   lambda switch
        /// </summary>
        private bool lambda;

        /// <summary>
        ///   Use direct PI switch
        /// </summary>
        private bool usepi;

        /// <summary>
        ///   The output window string
        /// </summary>
        private string opString;

        /// <summary>
        /// Initializes a new instance of the SolExForm class
        /// </summary>
        public SolExForm()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Event-handling method called when runButton is clicked
        /// </summary>
        /// <param name="sender">The control object that called the method</param>
        /// <param name="e">The event data</param>
        private void RunButtonClick(object sender, EventArgs e)
        {
            // The three buttons stay disabled until the calculation returns, so a second run or
            // isobar call cannot be started from this form in the meantime.
            this.runButton.Enabled = false;
            this.resetButton.Enabled = false;
            this.isobarButton.Enabled = false;
            // opString accumulates across runs and is never cleared. On the first run it is null,
            // which string concatenation treats as empty.
            this.opString += "Running SolEx, please wait...\n";
            this.OPWindow.Text = this.opString;

            // Create class instance
            runCode run = new runCode();
            
            // Update variables from input boxes
            this.updateData();
            
            // Pass values to class instance
            run.CO2 = this.CO2;
            run.H2O = this.H2O;
            run.S = this.S;
            run.Cl = this.Cl;
            run.P = this.P;
            run.pisol = this.pisol;
            run.lambda = this.lambda;
            run.PISwitch = this.usepi;
            run.PofISwitch = this.PofI;
            run.PI = this.PI;
            run.SiO2 = this.SiO2;
            run.Siwt = this.Siwt;
            run.Alwt = this.Alwt;
            run.Cawt = this.Cawt;
            // Only FeO wt% is passed on. The normalised mole fractions are not passed, since they
            // reach the calculation only through PI.
            run.Fewt = this.Fe2wt;
            run.Mgwt = this.Mgwt;
            run.Nawt = this.Nawt;
            run.Kwt = this.Kwt;
            run.NNO = this.NNO;
            // When cork is true, T was entered under the "C" setting, and 273 is added so that
            // run.T is in kelvin.
            if (!this.cork)
            {
                run.T = this.T;
            }
            else
            {
                run.T = this.T + 273;
            }

            // Refresh screen
            this.OPWindow.Refresh();
            
            // Call main run code
            run.go();
            
            // Append description, and display it.
            this.opString += run.description;
            // The result is appended to the running log rather than replacing it.
            this.OPWindow.Text = this.opString;
            this.OPWindow.Refresh();
            this.runButton.Enabled = true;
            this.resetButton.Enabled = true;
            this.isobarButton.Enabled = true;
        }       

        /// <summary>
        /// Event-handling method called when resetButton is clicked
        /// </summary>
        /// <param name="sender">The control object that called the method</param>
        /// <param name="e">The event data</param>
        private void ResetButtonClick(object sender, EventArgs e)
        {
            // Only the composition and NNO boxes are restored. T, P, PI and the dropdowns keep
            // their current values.
            this.strombolise();
            this.updateData();
            this.Greyout();
        }

        /// <summary>
        /// A method for loading the default values into the input fields
        /// </summary>
        public void strombolise()
        {
            // Each assignment raises TextChanged on boxes that have a handler, so updateData and
            // Greyout already run once per changed field.
            this.H2OBox.Text = "3.67";
            this.CO2Box.Text = "4890";
            this.SBox.Text = "3560";
            this.ClBox.Text = "1572";
            this.SiBox.Text = "52.12";
            this.AlBox.Text = "16.38";
            this.FeBox.Text = "5.82";
            this.CaBox.Text = "10.72";
            this.MgBox.Text = "6.71";
            this.NaBox.Text = "2.47";
            this.KBox.Text = "1.89";
            this.nnoBox.Text = "1.80";
            this.updateData();
        }

        /// <summary>
        /// A method for greying out irrelevant inputs
        /// </summary>
        private void Greyout()
        {
            // In the SiO2 parameterisation, only SiO2 and NNO stay editable. The other oxides and
            // the PI inputs are disabled.
            if (this.pisol)
            {
                this.nnoBox.Enabled = true;
                // Greyout reads the checkbox directly rather than usepi. Both hold the same state
                // after updateData.
                if (this.PISwitch.Checked)
                {
                    this.SiBox.Enabled = false;
                    this.AlBox.Enabled = false;
                    this.CaBox.Enabled = false;
                    this.FeBox.Enabled = false;
                    this.MgBox.Enabled = false;
                    this.KBox.Enabled = false;
                    this.NaBox.Enabled = false;
                    this.PIBox.Enabled = true;
                }
                else
                {
                    this.SiBox.Enabled = true;
                    this.AlBox.Enabled = true;
                    this.CaBox.Enabled = true;
                    this.FeBox.Enabled = true;
                    this.MgBox.Enabled = true;
                    this.KBox.Enabled = true;
                    this.NaBox.Enabled = true;
                    this.PIBox.Enabled = false;
                }

                this.PISwitch.Enabled = true;
            }
            else
            {
                this.nnoBox.Enabled = true;
                this.SiBox.Enabled = true;
                this.AlBox.Enabled = false;
                this.CaBox.Enabled = false;
                this.FeBox.Enabled = false;
                this.MgBox.Enabled = false;
                this.KBox.Enabled = false;
                this.NaBox.Enabled = false;
                this.PIBox.Enabled = false;
                this.PISwitch.Enabled = false;
            }

            // PBox is editable only while "Pressure of Interest" is ticked. The pressure is still
            // read and clamped when the box is disabled.
            if (this.PofICheckBox.Checked)
            {
                this.PBox.Enabled = true;
            }
            else
            {
                this.PBox.Enabled = false;
            }
        }

        /// <summary>
        /// A method for retrieving the data loaded into the input fields
        /// </summary>
        private void updateData()
        {
            double norm;

            // update switches
            if (!this.PISwitch.Checked)
            {
                this.usepi = false;
            }
            else
            {
                this.usepi = true;
            }

            try
            {
                // Only index 1 (SiO2 parameterisation) clears pisol. No selection (-1) or typed
                // text selects the PI parameterisation.
                if (this.paramBox.SelectedIndex == 1)
                {
                    this.pisol = false;
                }
                else
                {
                    this.pisol = true;
                }
            }
            catch (Exception)
            {
                this.pisol = true;
            }

            if (!this.PofICheckBox.Checked)
            {
                this.PofI = false;
            }
            else
            {
                this.PofI = true;
            }

            // Index 0 ("C") or no selection sets cork, which makes the run handlers add 273 to T.
            // "K" passes T unchanged.
            if (this.corkBox.SelectedIndex == 1)
            {
                this.cork = false;
            }
            else
            {
                this.cork = true;
            }

            try
            {
                this.P = Convert.ToDouble(this.PBox.Text, CultureInfo.InvariantCulture);
            }
            catch (Exception)
            {
                this.P = 6;
            }

            // Index 1 (Open System) clears lambda. Closed System or no selection sets it.
            if (this.degasStyleBox.SelectedIndex == 1)
            {
                this.lambda = false;
            }
            else
            {
                this.lambda = true;
            }

            // read data from input fields
            try
            {
                // Parsing uses the invariant culture. A comma decimal separator or an empty box
                // throws, and the value silently becomes 0.
                this.CO2 = Convert.ToDouble(this.CO2Box.Text, CultureInfo.InvariantCulture);
            }
            catch (Exception)
            {
                this.CO2 = 0;
            }

            try
            {
                this.H2O = Convert.ToDouble(this.H2OBox.Text, CultureInfo.InvariantCulture);
            }
            catch (Exception)
            {
                this.H2O = 0;
            }

            try
            {
                this.S = Convert.ToDouble(this.SBox.Text, CultureInfo.InvariantCulture);
            }
            catch (Exception)
            {
                this.S = 0;
            }

            try
            {
                this.Cl = Convert.ToDouble(this.ClBox.Text, CultureInfo.InvariantCulture);
            }
            catch (Exception)
            {
                this.Cl = 0;
            }

            try
            {
                // Unreadable temperature falls back to 1153, the same as the box default.
                this.T = Convert.ToDouble(this.TBox.Text, CultureInfo.InvariantCulture);
            }
            catch (Exception)
            {
                this.T = 1153;
            }

            try
            {
                this.Siwt = Convert.ToDouble(this.SiBox.Text, CultureInfo.InvariantCulture);
            }
            catch (Exception)
            {
                this.Siwt = 0;
            }

            try
            {
                this.Alwt = Convert.ToDouble(this.AlBox.Text, CultureInfo.InvariantCulture);
            }
            catch (Exception)
            {
                this.Alwt = 0;
            }

            try
            {
                this.Cawt = Convert.ToDouble(this.CaBox.Text, CultureInfo.InvariantCulture);
            }
            catch (Exception)
            {
                this.Cawt = 0;
            }

            try
            {
                this.Fe2wt = Convert.ToDouble(this.FeBox.Text, CultureInfo.InvariantCulture);
            }
            catch (Exception)
            {
                this.Fe2wt = 0;
            }

            try
            {
                this.Mgwt = Convert.ToDouble(this.MgBox.Text, CultureInfo.InvariantCulture);
            }
            catch (Exception)
            {
                this.Mgwt = 0;
            }

            try
            {
                this.Nawt = Convert.ToDouble(this.NaBox.Text, CultureInfo.InvariantCulture);
            }
            catch (Exception)
            {
                this.Nawt = 0;
            }

            try
            {
                this.Kwt = Convert.ToDouble(this.KBox.Text, CultureInfo.InvariantCulture);
            }
            catch (Exception)
            {
                this.Kwt = 0;
            }

            try
            {
                this.NNO = Convert.ToDouble(this.nnoBox.Text, CultureInfo.InvariantCulture);
            }
            catch (Exception)
            {
                this.NNO = 1.8;
            }

            // NNO has a floor of 0.5. Unparseable text falls back to 1.8 before this check.
            if (this.NNO < 0.5)
            {
                this.NNO = 0.5;
                // a box that is being typed in keeps its partial entry; the bound is written back once focus has left it
                if (!this.nnoBox.Focused)
                {
                    this.nnoBox.Text = "0.5";
                }
            }

            // Values of 53 and above are capped at 52.99. Unlike the NNO and P bounds, the box is
            // rewritten even while it has focus, so typing "55" turns into "52.99" at once.
            if (this.Siwt >= 53)
            {
                this.Siwt = 52.99;
                // This assignment raises TextChanged and runs updateData once more. The new value
                // is below 53, so it is not written again.
                this.SiBox.Text = "52.99";
            }

            // Pressure has a floor of 6 bars, which is also the fallback for unparseable text.
            if (this.P < 6)
            {
                this.P = 6;
                if (!this.PBox.Focused)
                {
                    // This assignment re-enters updateData through PBox's TextChanged handler. The
                    // rewritten value passes the check, so it stops there.
                    this.PBox.Text = "6";
                }
            }

            // perform chemical standardisation
            this.Fe3wt = 0;
            // Oxide wt% is divided by a rounded molar mass to give cation moles. Oxides with two
            // cations per formula (Al2O3, Fe2O3, K2O, Na2O) are doubled. For example, Al2O3 16.38
            // / 102 * 2 = 0.3212.
            this.Simol = this.Siwt / 60;
            this.Almol = this.Alwt / 102 * 2;
            this.Fe3mol = this.Fe3wt / 160 * 2;
            this.Fe2mol = this.Fe2wt / 72;
            this.Camol = this.Cawt / 56;
            this.Kmol = this.Kwt / 94 * 2;
            this.Namol = this.Nawt / 62 * 2;
            this.Mgmol = this.Mgwt / 40;
            // With the default melt, norm ≈ 1.7497. If every oxide is zero, norm is 0 and each
            // fraction becomes NaN, and so does the computed PI.
            norm = this.Simol + this.Almol + this.Fe3mol + this.Fe2mol + this.Camol + this.Kmol + this.Namol + this.Mgmol;

            this.Simol /= norm;
            this.Almol /= norm;
            this.Fe3mol /= norm;
            this.Fe2mol /= norm;
            this.Camol /= norm;
            this.Kmol /= norm;
            this.Namol /= norm;
            this.Mgmol /= norm;

            // With usepi set, PI is read from PIBox, falling back to -0.0534. Otherwise PI is
            // computed from the mole fractions and shown in PIBox.
            if (this.usepi)
            {
                try
                {
                    this.PI = Convert.ToDouble(this.PIBox.Text, CultureInfo.InvariantCulture);
                }
                catch (Exception)
                {
                    this.PI = -0.0534;
                }
            }
            else
            {
                // With the default melt, the fractions give -6.5 * 0.6800 + 20.17 * 0.2165 ≈
                // -0.0534, which matches the PIBox default.
                this.PI = (-6.5 * (this.Simol + this.Almol)) + (20.17 * (this.Camol + (0.8 * this.Kmol) + (0.7 * this.Namol) + (0.4 * this.Mgmol) + (0.4 * this.Fe2mol)));
                // PIBox has no TextChanged handler, so writing the computed PI back does not
                // re-enter updateData.
                this.PIBox.Text = this.PI.ToString("0.0000", CultureInfo.InvariantCulture);
            }

            // SiO2 is always a copy of the clamped Siwt, so run.SiO2 and run.Siwt receive the same
            // number.
            this.SiO2 = this.Siwt;
        }

        /// <summary>
        /// Event-handling method called whenever text changes in the input boxes, a checkbox changes or text is typed in the parameterisation dropdown
        /// </summary>
        /// <param name="sender">The control object that called the method</param>
        /// <param name="e">The event data</param>
        private void TextBox_TextChanged(object sender, EventArgs e)
        {
            // This runs on every keystroke in a wired box, so clamping and greying take effect
            // while the user types.
            this.updateData();
            this.Greyout();
        }

        /// <summary>
        /// Event-handling method called when loading the form to set the default combobox selected indexes
        /// </summary>
        /// <param name="sender">The control object that called the method</param>
        /// <param name="e">The event data</param>
        private void Form_Load(object sender, EventArgs e)
        {
            // Only paramBox's TextUpdate is wired, so changing a dropdown selection does not run
            // updateData or Greyout. The flags are picked up the next time updateData runs.
            this.degasStyleBox.SelectedIndex = 0;
            this.corkBox.SelectedIndex = 0;
            this.paramBox.SelectedIndex = 0;
        }

        /// <summary>
        /// Event-handling method called when isobarButton is clicked
        /// </summary>
        /// <param name="sender">The control object that called the method</param>
        /// <param name="e">The event data</param>
        private void IsobarButtonClick(object sender, EventArgs e)
        {
            // This repeats RunButtonClick but calls isobarGo and posts no "please wait" message
            // beforehand.
            this.runButton.Enabled = false;
            this.resetButton.Enabled = false;
            this.isobarButton.Enabled = false;

            // Create class instance
            runCode run = new runCode();
            
            // Update variables from input boxes
            this.updateData();

            // Pass values to class instance
            run.CO2 = this.CO2;
            run.H2O = this.H2O;
            run.S = this.S;
            run.Cl = this.Cl;
            run.P = this.P;
            run.pisol = this.pisol;
            run.lambda = this.lambda;
            run.PISwitch = this.usepi;
            run.PofISwitch = this.PofI;
            run.PI = this.PI;
            run.SiO2 = this.SiO2;
            run.Siwt = this.Siwt;
            run.Alwt = this.Alwt;
            run.Cawt = this.Cawt;
            run.Fewt = this.Fe2wt;
            run.Mgwt = this.Mgwt;
            run.Nawt = this.Nawt;
            run.Kwt = this.Kwt;
            run.NNO = this.NNO;
            if (!this.cork)
            {
                run.T = this.T;
            }
            else
            {
                run.T = this.T + 273;
            }

            // Refresh screen
            this.OPWindow.Refresh();
            
            // Call isobar code
            run.isobarGo();
            
            // Append description, and display it.
            this.opString += run.description;
            this.OPWindow.Text = this.opString;
            this.OPWindow.Refresh();
            this.runButton.Enabled = true;
            this.resetButton.Enabled = true;
            this.isobarButton.Enabled = true;
        }
    }
}
