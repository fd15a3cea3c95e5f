/*
 * Holds a width and height in millimetres, optionally tagged with a numeric id and a display name,
 * and derives a non-negative check and an area from them. The setters only skip assigning an equal
 * value and raise no change notices. Unset dimensions and an unset id are marked with -1.
 */
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using De.Lantavo.Common;

namespace De.Lantavo.Common
{
    /// <summary>
    /// Represents a size with <see cref="double"/> values given in Millimeters and holds the two parameters 'Width' and 'Height'.
    /// </summary>
    public class ScpMillimeterSizePlain
    {
        private double _width;
        private double _height;
        private int _id;
        private string _displayName;

        public double Width
        {
            get { return _width; }
            set
            {
                if (_width != value)
                {
                    _width = value;
                }
            }
        }

        public double Height
        {
            get { return _height; }
            set
            {
                if (_height != value)
                {
                    _height = value;
                }
            }
        }
        public int Id
        {
            get { return _id; }
            set
            {
                if (_id != value)
                {
                    _id = value;
                }
            }
        }
        public string DisplayName
        {
            get { return _displayName; }
            set
            {
                if (_displayName != value)
                {
                    _displayName = value;
                }
            }
        }

        public bool IsGreaterEqualZero
        {
            // Zero counts as valid, so a 0 × 0 size passes.
            get { return Width >= 0 && Height >= 0; }
        }

        public double Area
        {
            get
            {
                // Any negative side, including the -1 left by the parameterless constructor,
                // yields 0 rather than a negative product; for example, 210 × -1 gives 0, while
                // 210 × 297 gives 62370.
                if (!IsGreaterEqualZero)
                    return 0;

                return Width * Height;
            }
        }

        public ScpMillimeterSizePlain()
        {
            _width = -1.0;
            _height = -1.0;
            _id = -1;
        }

        /// <summary>
        /// Chains to the parameterless constructor and then overwrites width and height; the id
        /// stays -1 and DisplayName stays null.
        /// </summary>
        public ScpMillimeterSizePlain(double width, double height)
            : this()
        {
            _width = width;
            _height = height;
            _id = -1;
        }

        public ScpMillimeterSizePlain(double width, double height, int id, string displayName)
            : this()
        {
            _width = width;
            _height = height;
            _id = id;
            _displayName = displayName;
        }
        
        public override string ToString()
        {
            // A null or empty name selects the shorter form. Invariant culture keeps the decimal
            // separator fixed, for example "(Width=210, Height=297 (Id=-1))".
            if (string.IsNullOrEmpty(DisplayName))
            {
                return string.Format(CultureInfo.InvariantCulture,
                                     "(Width={0}, Height={1} (Id={2}))", Width, Height, Id);
            }
            else
            {
                return string.Format(CultureInfo.InvariantCulture,
                                     "(DisplayName={0}, Width={1}, Height={2} (Id={3}))", DisplayName, Width, Height,
                                     Id);
            }
        }
    }
}
