/*
 * Holds four millimetre margins. It checks, either exactly or within a tolerance, whether all four
 * are zero or none is negative, and gives an invariant-culture text form.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using De.Lantavo.Common;

namespace De.Lantavo.Common
{
    /// <summary>
    /// Represents a border with <see cref="double"/> values given in Millimeters and holds the four parameters 'Left', 'Right', 'Top' and 'Bottom'.
    /// </summary>
    public class ScpMillimeterBorderPlain
    {
        public double Left { get; set; }

        public double Right { get; set; }

        public double Top { get; set; }

        public double Bottom { get; set; }


        public bool IsEmpty
        {
            // This is an exact comparison with zero: a value such as 0.0001 left over from
            // arithmetic makes it false, whereas CheckIsEmpty tolerates it.
            get { return Bottom == 0 && Left == 0 && Right == 0 && Top == 0; }
        }

        public bool AreAllNullOrPositive
        {
            get { return Bottom >= 0 && Left >= 0 && Right >= 0 && Top >= 0; }
        }

        public ScpMillimeterBorderPlain()
        {
        }

        public ScpMillimeterBorderPlain(double value)
        {
            Left = value;
            Right = value;
            Top = value;
            Bottom = value;
        }

        public bool CheckIfAllNullOrPositive(double toleranceMM)
        {
            // The sign of the tolerance is ignored, so -0.5 and 0.5 both let each side go down to
            // -0.5 mm; for example, Left=-0.3 still passes.
            double toleranceMilimeters = Math.Abs(toleranceMM);
            return Bottom >= -toleranceMilimeters && Left >= -toleranceMilimeters && Right >= -toleranceMilimeters && Top >= -toleranceMilimeters;
        }

        public bool CheckIsEmpty(double toleranceMM)
        {
            double toleranceMilimeters = Math.Abs(toleranceMM);
            // Every side must lie within plus or minus the tolerance: with 0.1, Top=0.05 and
            // Bottom=-0.08 both count as empty.
            return (Math.Abs(Bottom) <= toleranceMilimeters)
                   &&
                   (Math.Abs(Left) <= toleranceMilimeters)
                   &&
                   (Math.Abs(Right) <= toleranceMilimeters)
                   &&
                   (Math.Abs(Top) <= toleranceMilimeters);
        }
		
		public override string ToString() {
    		return string.Format(CultureInfo.InvariantCulture, "(Bottom={0}, Left={1}, Right={2}, Top={3})", Bottom, Left, Right, Top);
		}
    }
}
