using System;

namespace De.Lantavo.Common
{
    public static class LantavoPrinterGamma
    {
        /// <summary>
        /// converts input value x with gamma value. Gamma must be in range 0.2 ... 4
        /// </summary>
        public static double PrinterGammaFull(double gamma, double x)
        {
            var modGamma = Gamma2ModifiedGamma(gamma);
            return PrinterModifiedGamma(modGamma, x);
        }

        /// <summary>
        /// calculates inverted gamma function, so that x is input value again. 
        /// Gamma must be in range 0.2 ... 4. 
        /// </summary>
        public static double PrinterInvertedGammaFull(double gamma, double x)
        {
            var modGamma = Gamma2ModifiedGamma(gamma);
            return PrinterModifiedInvertedGamma(modGamma, x);
        }

        /// <summary>
        /// converts input value value with modified gamma function (x can be in range 0 .. 1)
        /// </summary>
        public static double PrinterModifiedGamma(double modifiedGamma, double value)
        {
            double result;
            if (Math.Abs(modifiedGamma) < 0.0000000001)
            {
                result = value;
            }
            else if (modifiedGamma > 0)
            {
                result = (Math.Exp(value * modifiedGamma) - 1) / (Math.Exp(modifiedGamma) - 1);
            }
            else
            {
                result = -Math.Log(1 + value * (1 / Math.Exp(modifiedGamma) - 1)) / (modifiedGamma);
            }
            return result;
        }


        /// <summary>
        /// make exact inverse application of modified gamma function to param value
        /// </summary>
        public static double PrinterModifiedInvertedGamma(double modifiedGamma, double value)
        {
            double x = 0;
            const int imax = 50;
            double t1 = 0;
            double t2 = 1;

            for (int i = 1; i <= imax; i++)
            {
                x = (t1 + t2) / 2;
                if (PrinterModifiedGamma(modifiedGamma, x) < value)
                {
                    t1 = x;
                }
                else
                {
                    t2 = x;
                }
            }
            return x;
        }

        /// <summary>
        /// gamma <--> useful range for parameter of modified gamma function,
        /// p.ex. 0.2 <--> -3.9715
        /// p.ex. 1.0 <--> 0.0
        /// p.ex. 4.0 <--> 56.628
        /// </summary>
        public static double ModifiedGamma2Gamma(double modifiedGamma)
        {
            double result = Math.Exp(modifiedGamma);

            if (modifiedGamma != 0)
            {
                if (modifiedGamma > 0)
                {
                    result = Math.Log(result) / (result - 1);
                }
                else
                {
                    result = 1 / result;
                    result = (result - 1) / Math.Log(result);
                }
                result = (result - 1) / Math.Log(result);
            }

            return result;
        }

        /// <summary>
        /// useful to get inverted functionality
        /// </summary>
        public static double Gamma2ModifiedGamma(double gamma)
        {
            double result = 0;
            int imax = 50;
            double t1 = -85;
            double t2 = +85;

            for (int i = 1; i <= imax; i++)
            {
                result = (t1 + t2) / 2;
                if (ModifiedGamma2Gamma(result) > gamma)
                {
                    t1 = result;
                }
                else
                {
                    t2 = result;
                }
            }
            return result;
        }

        /// <summary>
        /// useful to switch between RGB and CMY, the same computations are required for the gamma
        /// values
        /// </summary>
        public static double ToggleGammaRgbCmy(double gamma)
        {
            //exact inverting (exchanging) black and white
            var mod = Gamma2ModifiedGamma(gamma);
            mod = -mod;
            var ret = ModifiedGamma2Gamma(mod);
            return ret;
        }

    }
}
