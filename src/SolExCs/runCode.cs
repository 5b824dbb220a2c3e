namespace SolExCs
{
    using System;
    using System.Text;

    /// <summary>
    ///   The SolEx model (Witham et al. 2012): H2O, CO2, S and Cl dissolved in basaltic melt and the gas that leaves it
    /// </summary>
    public class runCode
    {
        /// <summary>
        ///   CO2 ppm
        /// </summary>
        public double CO2;

        /// <summary>
        ///   H2O wt%
        /// </summary>
        public double H2O;

        /// <summary>
        ///   S ppm
        /// </summary>
        public double S;

        /// <summary>
        ///   Cl ppm
        /// </summary>
        public double Cl;

        /// <summary>
        ///   Pressure of interest, bars
        /// </summary>
        public double P;

        /// <summary>
        ///   Use PI parameterisation switch (false: SiO2 parameterisation)
        /// </summary>
        public bool pisol;

        /// <summary>
        ///   Closed system switch (false: open system)
        /// </summary>
        public bool lambda;

        /// <summary>
        ///   PI typed directly switch
        /// </summary>
        public bool PISwitch;

        /// <summary>
        ///   "Use P of interest" switch
        /// </summary>
        public bool PofISwitch;

        /// <summary>
        ///   PI
        /// </summary>
        public double PI;

        /// <summary>
        ///   SiO2 wt%
        /// </summary>
        public double SiO2;

        /// <summary>
        ///   Si wt%
        /// </summary>
        public double Siwt;

        /// <summary>
        ///   Al wt%
        /// </summary>
        public double Alwt;

        /// <summary>
        ///   Ca wt%
        /// </summary>
        public double Cawt;

        /// <summary>
        ///   Fe wt%
        /// </summary>
        public double Fewt;

        /// <summary>
        ///   Mg wt%
        /// </summary>
        public double Mgwt;

        /// <summary>
        ///   Na wt%
        /// </summary>
        public double Nawt;

        /// <summary>
        ///   K wt%
        /// </summary>
        public double Kwt;

        /// <summary>
        ///   NNO
        /// </summary>
        public double NNO;

        /// <summary>
        ///   T, kelvin
        /// </summary>
        public double T;

        /// <summary>
        ///   The text that the form appends to its output window
        /// </summary>
        public string description;

        /// <summary>
        ///   Gas constant, cm3 bar / (mol K) (Dixon et al. 1995)
        /// </summary>
        private const double R = 83.15;

        /// <summary>
        ///   Molar masses, g/mol; 36.6 is one mole of anhydrous basalt on a single-oxygen basis (Dixon et al. 1995)
        /// </summary>
        private const double MH2O = 18.015, MCO2 = 44.01, MS = 32.06, MSO2 = 64.06, MCl = 35.45, MHCl = 36.46, MBasalt = 36.6;

        /// <summary>
        ///   Fluid/melt partition coefficients (by weight) of S and Cl. These are this implementation's own
        ///   constants, not taken from a paper: the values of Lesne et al. (2011, J. Petrology) that SolEx names
        ///   could not be looked up when this was written, and should replace these once checked.
        /// </summary>
        private const double DS = 10, DCl = 5;

        /// <summary>
        ///   Highest pressure searched for saturation, bars
        /// </summary>
        private const double PMax = 20000;

        /// <summary>
        ///   Number of pressure intervals in the output table
        /// </summary>
        private const int Rows = 20;

        /// <summary>
        ///   Carbonate solubility constant at 1 bar, X0 = 7.94e-7 (PI + 0.762) (Dixon 1997, as Witham et al. 2012 write it)
        /// </summary>
        private double x0;

        /// <summary>
        ///   Current pressure, bars
        /// </summary>
        private double p;

        /// <summary>
        ///   Fugacity coefficients of pure H2O and CO2 at the current pressure
        /// </summary>
        private double phiH2O, phiCO2;

        /// <summary>
        ///   Pressure terms of the H2O and CO2 solubility, exp(-V (P - 1) / (R T)) with V = 12 and 23 cm3/mol (Dixon et al. 1995)
        /// </summary>
        private double volH2O, volCO2;

        /// <summary>
        ///   Moles of SO2 and HCl per gram of gas, and the divisor of the gas molar mass, for the current gas fraction
        /// </summary>
        private double so2PerGram, hclPerGram, massDivisor;

        /// <summary>
        /// Computes the degassing path of the melt from its saturation pressure down to the pressure of interest (or 6 bars)
        /// </summary>
        public void go()
        {
            // Heading must run first: it sets the carbonate constant that SaturationPressure and
            // every later solubility call read.
            StringBuilder text = new StringBuilder(this.Heading(this.lambda ? "Closed system degassing" : "Open system degassing"));
            // On NaN the reason is already appended to text, so only the description is written.
            double psat = this.SaturationPressure(text);
            // Without a pressure of interest the path always ends at 6 bars.
            double pEnd = this.PofISwitch ? this.P : 6;
            if (double.IsNaN(psat))
            {
                this.description = text.ToString();
                return;
            }

            text.Append("Saturation pressure: " + psat.ToString("0.0") + " bars\n");
            // A pressure of interest at or above saturation gives a message and no table.
            if (pEnd >= psat)
            {
                text.Append("The melt is undersaturated at " + pEnd.ToString("0.0") + " bars: its saturation pressure is " + psat.ToString("0.0") + " bars\n");
                this.description = text.ToString();
                return;
            }

            text.Append("P/bars\tH2O/wt%\tCO2/ppm\tS/ppm\tCl/ppm\tXH2O\tXCO2\tXS\tXCl\tGas/wt%\n");
            // Weight fractions of the whole system, e.g. 3.67 wt% H2O gives 0.0367 and 4890 ppm
            // CO2 gives 0.00489.
            double[] bulk = { this.H2O / 100, this.CO2 / 1e6, this.S / 1e6, this.Cl / 1e6 };
            double[] melt = new double[4];
            double[] y = new double[4];
            // For the open system this only fills melt and y for the first row: at i = 0 the
            // target equals psat, so the step loop does not run and gas is replaced by lost, which
            // is still 0.
            double gas = this.lambda ? 0 : this.Equilibrate(psat, bulk, melt, y);
            double pNow = psat;
            double lost = 0;
            double remaining = 1;
            for (int i = 0; i <= Rows; i++)
            {
                // Rows + 1 evenly spaced pressures from psat down to pEnd, e.g. psat 3000 and pEnd
                // 6 give steps of 149.7 bars.
                double target = psat - (i * (psat - pEnd) / Rows);
                if (this.lambda)
                {
                    // Each closed row re-equilibrates the unchanged starting bulk, so rows do not
                    // depend on one another.
                    gas = this.Equilibrate(target, bulk, melt, y);
                }
                else
                {
                    // open system: steps of at most 1% of P, the gas formed at each step leaves the melt
                    while (pNow > target)
                    {
                        // Math.Max makes the last step land exactly on the target; from 3000 to 6
                        // bars this takes about 620 steps.
                        pNow = Math.Max(pNow * 0.99, target);
                        double formed = this.Equilibrate(pNow, bulk, melt, y);
                        // formed is a fraction of the system still present, so it is scaled to the
                        // starting system, e.g. 0.01 twice gives lost = 0.01 + 0.99 x 0.01 =
                        // 0.0199.
                        lost += remaining * formed;
                        remaining *= 1 - formed;
                        // The melt left after the gas escapes becomes the bulk of the next step, S
                        // and Cl included.
                        melt.CopyTo(bulk, 0);
                    }

                    // For the open system the gas column is the total lost since saturation, as a
                    // fraction of the starting system.
                    gas = lost;
                }

                text.Append(target.ToString("0.0") + "\t" + (melt[0] * 100).ToString("0.0000") + "\t" + (melt[1] * 1e6).ToString("0.0") + "\t"
                    + (melt[2] * 1e6).ToString("0.0") + "\t" + (melt[3] * 1e6).ToString("0.0") + "\t" + y[0].ToString("0.0000") + "\t"
                    + y[1].ToString("0.0000") + "\t" + y[2].ToString("0.0000") + "\t" + y[3].ToString("0.0000") + "\t" + (gas * 100).ToString("0.0000") + "\n");
            }

            this.description = text.ToString();
        }

        /// <summary>
        /// Computes the H2O-CO2 isobar at the pressure of interest, or at the melt's saturation pressure
        /// </summary>
        public void isobarGo()
        {
            StringBuilder text = new StringBuilder(this.Heading("H2O-CO2 isobar"));
            // With a pressure of interest SaturationPressure is not called, so the heading is then
            // the only text before the table.
            double pIso = this.PofISwitch ? this.P : this.SaturationPressure(text);
            if (double.IsNaN(pIso))
            {
                this.description = text.ToString();
                return;
            }

            text.Append("Isobar at " + pIso.ToString("0.0") + (this.PofISwitch ? " bars (pressure of interest)\n" : " bars (saturation pressure of the melt)\n"));
            text.Append("XH2O\tH2O/wt%\tCO2/ppm\n");
            // Dissolve reads the pressure, fugacity and volume terms, so they must be set at pIso
            // first.
            this.SetPressure(pIso);
            double[] melt = new double[4];
            for (int i = 0; i <= 10; i++)
            {
                // The gas holds only H2O and CO2 here, with XH2O from 0 to 1 in steps of 0.1;
                // melt[2] and melt[3] are not written.
                this.Dissolve(i / 10.0, 1 - (i / 10.0), melt);
                text.Append((i / 10.0).ToString("0.0") + "\t" + (melt[0] * 100).ToString("0.0000") + "\t" + (melt[1] * 1e6).ToString("0.0") + "\n");
            }

            this.description = text.ToString();
        }

        /// <summary>
        /// Fugacity coefficient of a pure gas from the Redlich-Kwong equation of state
        /// </summary>
        /// <param name="tc">Critical temperature, K</param>
        /// <param name="pc">Critical pressure, bars</param>
        /// <param name="t">Temperature, K</param>
        /// <param name="p">Pressure, bars</param>
        /// <returns>The fugacity coefficient</returns>
        private static double Phi(double tc, double pc, double t, double p)
        {
            // Reduced Redlich-Kwong terms; both grow linearly with p.
            double bigA = 0.42748 * (p / pc) * Math.Pow(tc / t, 2.5);
            double bigB = 0.08664 * (p / pc) * (tc / t);

            // Z^3 - Z^2 + (A - B - B^2) Z - A B = 0, gas root by Newton from above
            double z = 2 + (2 * bigB);
            // The start lies above the largest root, so Newton's steps from it reach the gas
            // (largest) root of the cubic.
            for (int i = 0; i < 100; i++)
            {
                // The cubic in Horner form.
                double f = (((z - 1) * z) + (bigA - bigB - (bigB * bigB))) * z - (bigA * bigB);
                double step = f / ((((3 * z) - 2) * z) + bigA - bigB - (bigB * bigB));
                z -= step;
                // Relative tolerance; after 100 iterations the last z is used without a check.
                if (Math.Abs(step) < 1e-12 * z)
                {
                    break;
                }
            }

            // ln phi = Z - 1 - ln(Z - B) - (A / B) ln(1 + B / Z).
            return Math.Exp(z - 1 - Math.Log(z - bigB) - (bigA / bigB * Math.Log(1 + (bigB / z))));
        }

        /// <summary>
        /// Mole fraction of OH from the speciation equilibrium -ln(XOH^2 / (XH2Om XO)) = 0.403 + 15.333 XOH + 10.894 XH2Om (Dixon et al. 1995)
        /// </summary>
        /// <param name="xH2Om">Mole fraction of molecular water</param>
        /// <returns>Mole fraction of OH</returns>
        private static double Hydroxyl(double xH2Om)
        {
            // Without molecular water the logarithm is undefined, and there is no OH.
            if (xH2Om <= 0)
            {
                return 0;
            }

            double lo = 0;
            // Keeps 1 - xH2Om - x, the free-oxygen term, positive.
            double hi = 1 - xH2Om;
            double x = Math.Min(Math.Sqrt(xH2Om), hi / 2);
            for (int i = 0; i < 100; i++)
            {
                // The equilibrium written as g(x) = 0; g rises with x, so g > 0 means x is too
                // large.
                double g = (2 * Math.Log(x)) - Math.Log(xH2Om * (1 - xH2Om - x)) + 0.403 + (15.333 * x) + (10.894 * xH2Om);
                if (g > 0)
                {
                    hi = x;
                }
                else
                {
                    lo = x;
                }

                // Newton step; when it leaves the bracket, or is NaN and fails both comparisons,
                // the midpoint is used instead.
                double next = x - (g / ((2 / x) + (1 / (1 - xH2Om - x)) + 15.333));
                if (!(next > lo && next < hi))
                {
                    next = (lo + hi) / 2;
                }

                if (Math.Abs(next - x) < 1e-14)
                {
                    return next;
                }

                x = next;
            }

            return x;
        }

        /// <summary>
        /// Writes the heading of the output: the job, T, the parameterisation with the PI used, and NNO. Sets the carbonate constant.
        /// </summary>
        /// <param name="job">What is computed</param>
        /// <returns>The heading</returns>
        private string Heading(string job)
        {
            // SiO2 parameterisation: the intercept 10.9 is from Witham et al. (2012, Fig. 2 caption); the slope 0.22 is
            // derived here from the form's SiO2 bound (below 53 wt%), where PI + 0.762 reaches zero. (Dixon 1997 Eq. 8
            // set equal to Eq. 7 gives 10.19 - 0.214 SiO2, whose PI + 0.762 turns negative above 51.2 wt% SiO2.)
            double pi = this.pisol ? this.PI : 10.9 - (0.22 * this.SiO2);
            // PI = -0.762 makes x0 zero, so no CO2 dissolves. For SiO2 52.12 wt%: PI = -0.5664, x0
            // = 7.94e-7 x 0.1956 = 1.553e-7.
            this.x0 = 7.94e-7 * (pi + 0.762);
            // The SiO2 label takes precedence over the typed/computed PI labels.
            string param = !this.pisol ? "SiO2 parameterisation (SiO2 = " + this.SiO2.ToString("0.00") + " wt%)" : this.PISwitch ? "PI typed directly" : "PI parameterisation";
            return "SolEx: " + job + "\nT = " + this.T.ToString("0.0") + " K, " + param + ", PI = " + pi.ToString("0.0000") + ", NNO = " + this.NNO.ToString("0.00") + "\n";
        }

        /// <summary>
        /// Finds the pressure at which the melt's H2O and CO2 are in equilibrium with a vanishing amount of gas
        /// </summary>
        /// <param name="text">The output, for a message when there is no saturation pressure</param>
        /// <returns>The saturation pressure, bars, or NaN</returns>
        private double SaturationPressure(StringBuilder text)
        {
            // Zero or negative H2O and CO2 are both treated as absent.
            if (this.H2O <= 0 && this.CO2 <= 0)
            {
                text.Append("The melt has no H2O and no CO2: it has no saturation pressure and does not degas\n");
                return double.NaN;
            }

            // melt mole fractions on a single-oxygen basis, and the molecular water that goes with them
            double nW = this.H2O / 100 / MH2O;
            double nC = this.CO2 / 1e6 / MCO2;
            // The remainder of the melt counts as anhydrous basalt units of MBasalt g per mole.
            double sum = nW + nC + ((1 - (this.H2O / 100) - (this.CO2 / 1e6)) / MBasalt);
            double xB = nW / sum;
            double xCO3 = nC / sum;
            double lo = 0;
            double hi = xB;
            // Bisection for the molecular water whose total water, xH2Om + XOH / 2, equals the
            // melt's xB.
            for (int i = 0; i < 100; i++)
            {
                double mid = (lo + hi) / 2;
                if (mid + (Hydroxyl(mid) / 2) > xB)
                {
                    hi = mid;
                }
                else
                {
                    lo = mid;
                }
            }

            double xH2Om = (lo + hi) / 2;
            // At a vanishing gas fraction the melt keeps the bulk S and Cl, and a gram of gas
            // holds D times the melt's weight fraction.
            double so2PerGram = DS * this.S / 1e6 / MS;
            double hclPerGram = DCl * this.Cl / 1e6 / MCl;
            double pLo = 1;
            double pHi = PMax;
            for (int i = 0; i < 100; i++)
            {
                // The first pass tests PMax itself, so a melt still oversaturated there is
                // reported rather than bisected.
                double pMid = i == 0 ? pHi : (pLo + pHi) / 2;
                this.SetPressure(pMid);
                // Dissolve inverted: the gas mole fraction that would hold the melt's water at
                // pMid.
                double yW = xH2Om / (3.28e-5 * this.volH2O) / (this.phiH2O * pMid);
                double yC = xCO3 / (this.x0 * this.volCO2) / (this.phiCO2 * pMid);
                // SO2 and HCl take MSO2 x so2PerGram and MHCl x hclPerGram of each gram of gas;
                // H2O and CO2 fill the rest.
                double gasMolarMass = ((MH2O * yW) + (MCO2 * yC)) / (1 - (MSO2 * so2PerGram) - (MHCl * hclPerGram));
                // Mole fractions summing above 1 mean pMid is below saturation.
                bool over = yW + yC + ((so2PerGram + hclPerGram) * gasMolarMass) > 1;
                if (i == 0 && over)
                {
                    text.Append("No saturation pressure below " + PMax.ToString("0") + " bars\n");
                    return double.NaN;
                }

                if (over)
                {
                    pLo = pMid;
                }
                else
                {
                    pHi = pMid;
                }
            }

            // After 99 halvings of 1 to 20000 bars the interval is far below double resolution.
            return (pLo + pHi) / 2;
        }

        /// <summary>
        /// Sets the pressure, its solubility terms and the fugacity coefficients of pure H2O (647.1 K, 220.6 bars) and CO2 (304.1 K, 73.8 bars)
        /// </summary>
        /// <param name="pressure">Pressure, bars</param>
        private void SetPressure(double pressure)
        {
            this.p = pressure;
            this.phiH2O = Phi(647.1, 220.6, this.T, pressure);
            this.phiCO2 = Phi(304.1, 73.8, this.T, pressure);
            // For T = 1473 K and 1000 bars: volH2O = exp(-11988 / 122480) = 0.907 and volCO2 =
            // exp(-22977 / 122480) = 0.829.
            this.volH2O = Math.Exp(-12 * (pressure - 1) / (R * this.T));
            this.volCO2 = Math.Exp(-23 * (pressure - 1) / (R * this.T));
        }

        /// <summary>
        /// Dissolved H2O and CO2 in a melt in equilibrium with gas at the current pressure (Dixon et al. 1995; Dixon 1997), ideal mixing in the gas
        /// </summary>
        /// <param name="yH2O">Mole fraction of H2O in the gas</param>
        /// <param name="yCO2">Mole fraction of CO2 in the gas</param>
        /// <param name="melt">Gets the weight fractions of H2O and CO2 in the melt (first two entries)</param>
        private void Dissolve(double yH2O, double yCO2, double[] melt)
        {
            // Molecular water is proportional to the H2O fugacity phi y P.
            double xH2Om = 3.28e-5 * this.phiH2O * yH2O * this.p * this.volH2O;
            // Total water counts each OH as half a water molecule.
            double xB = xH2Om + (Hydroxyl(xH2Om) / 2);
            double xCO3 = this.x0 * this.phiCO2 * yCO2 * this.p * this.volCO2;
            // Mass of one mole of single-oxygen melt units.
            double mass = (MH2O * xB) + (MCO2 * xCO3) + (MBasalt * (1 - xB - xCO3));
            melt[0] = MH2O * xB / mass;
            melt[1] = MCO2 * xCO3 / mass;
        }

        /// <summary>
        /// Melt and gas for a gas of the given H2O mole fraction, with the S, Cl and gas molar mass set for the current gas fraction
        /// </summary>
        /// <param name="yH2O">Mole fraction of H2O in the gas</param>
        /// <param name="gas">Gas weight fraction of the system</param>
        /// <param name="bulk">Weight fractions of H2O, CO2, S and Cl in the system</param>
        /// <param name="melt">Gets the weight fractions of H2O, CO2, S and Cl in the melt</param>
        /// <param name="y">Gets the mole fractions of H2O, CO2, SO2 and HCl in the gas</param>
        /// <param name="water">Gets the H2O in melt and gas less the system's</param>
        /// <returns>The CO2 in melt and gas less the system's</returns>
        private double Balance(double yH2O, double gas, double[] bulk, double[] melt, double[] y, out double water)
        {
            // From M = sum of y M with ySO2 = so2PerGram M and yHCl = hclPerGram M, solved for M;
            // massDivisor holds the S and Cl terms.
            double gasMolarMass = (MCO2 - ((MCO2 - MH2O) * yH2O)) / this.massDivisor;
            y[0] = yH2O;
            y[2] = this.so2PerGram * gasMolarMass;
            y[3] = this.hclPerGram * gasMolarMass;
            // Clipped at zero when yH2O exceeds yMax.
            y[1] = Math.Max(1 - yH2O - y[2] - y[3], 0);
            this.Dissolve(y[0], y[1], melt);
            // Water held by melt and gas minus the system's; positive means too much.
            water = ((1 - gas) * melt[0]) + (gas * y[0] * MH2O / gasMolarMass) - bulk[0];
            return ((1 - gas) * melt[1]) + (gas * y[1] * MCO2 / gasMolarMass) - bulk[1];
        }

        /// <summary>
        /// Tells whether the gas fraction is too small: positive when H2O or CO2 cannot be held by melt and gas together
        /// </summary>
        /// <param name="gas">Gas weight fraction of the system</param>
        /// <param name="bulk">Weight fractions of H2O, CO2, S and Cl in the system</param>
        /// <param name="melt">Gets the weight fractions of H2O, CO2, S and Cl in the melt</param>
        /// <param name="y">Gets the mole fractions of H2O, CO2, SO2 and HCl in the gas</param>
        /// <returns>Positive when more gas is needed</returns>
        private double Excess(double gas, double[] bulk, double[] melt, double[] y)
        {
            // S and Cl: weight in gas = D x weight in melt (S carried as SO2, Cl as HCl; oxidised melts only, Jugo et al. 2010)
            melt[2] = bulk[2] / (1 - gas + (gas * DS));
            melt[3] = bulk[3] / (1 - gas + (gas * DCl));
            // One mole of S in the gas is one mole of SO2, so the S weight is divided by MS.
            this.so2PerGram = DS * melt[2] / MS;
            this.hclPerGram = DCl * melt[3] / MCl;
            this.massDivisor = 1 + (this.so2PerGram * (MCO2 - MSO2)) + (this.hclPerGram * (MCO2 - MHCl));
            double k = (this.so2PerGram + this.hclPerGram) / this.massDivisor;
            // The yH2O at which y[1] reaches zero: 1 - y - k (MCO2 - (MCO2 - MH2O) y) = 0.
            double yMax = Math.Max((1 - (k * MCO2)) / (1 - (k * (MCO2 - MH2O))), 0);
            double water;
            // Even the CO2-richest gas cannot hold the CO2.
            if (this.Balance(0, gas, bulk, melt, y, out water) < 0)
            {
                return 1;
            }

            this.Balance(yMax, gas, bulk, melt, y, out water);
            // Even the H2O-richest gas cannot hold the H2O.
            if (water < 0)
            {
                return 1;
            }

            // gas H2O fraction that balances H2O (yW) and the one that balances CO2 (yC)
            double lo = 0;
            double hi = yMax;
            // The water residual rises with yH2O; 50 halvings of at most 1 reach about 1e-15.
            for (int i = 0; i < 50; i++)
            {
                this.Balance((lo + hi) / 2, gas, bulk, melt, y, out water);
                if (water > 0)
                {
                    hi = (lo + hi) / 2;
                }
                else
                {
                    lo = (lo + hi) / 2;
                }
            }

            double yW = (lo + hi) / 2;
            lo = 0;
            hi = yMax;
            for (int i = 0; i < 50; i++)
            {
                // The CO2 residual falls with yH2O.
                if (this.Balance((lo + hi) / 2, gas, bulk, melt, y, out water) > 0)
                {
                    lo = (lo + hi) / 2;
                }
                else
                {
                    hi = (lo + hi) / 2;
                }
            }

            double yC = (lo + hi) / 2;
            // Leaves melt and y at the CO2-balancing gas, the state the caller reads.
            this.Balance(yC, gas, bulk, melt, y, out water);
            return yW - yC;
        }

        /// <summary>
        /// Equilibrium of melt and gas for a system of given bulk composition at a pressure
        /// </summary>
        /// <param name="pressure">Pressure, bars</param>
        /// <param name="bulk">Weight fractions of H2O, CO2, S and Cl in the system</param>
        /// <param name="melt">Gets the weight fractions of H2O, CO2, S and Cl in the melt</param>
        /// <param name="y">Gets the mole fractions of H2O, CO2, SO2 and HCl in the gas</param>
        /// <returns>The gas weight fraction of the system</returns>
        private double Equilibrate(double pressure, double[] bulk, double[] melt, double[] y)
        {
            // Excess and Balance read the pressure terms set here.
            this.SetPressure(pressure);
            double lo = 0;
            // Upper bound: every volatile in the gas, S as SO2 and Cl as HCl, e.g. 0.0367 +
            // 0.00489 = 0.04159 with no S or Cl.
            double hi = bulk[0] + bulk[1] + (bulk[2] * MSO2 / MS) + (bulk[3] * MHCl / MCl);
            for (int i = 0; i < 50; i++)
            {
                if (this.Excess((lo + hi) / 2, bulk, melt, y) > 0)
                {
                    lo = (lo + hi) / 2;
                }
                else
                {
                    hi = (lo + hi) / 2;
                }
            }

            // Recomputes melt and y at hi, the side with enough gas, matching the returned
            // fraction.
            this.Excess(hi, bulk, melt, y);
            return hi;
        }
    }
}
