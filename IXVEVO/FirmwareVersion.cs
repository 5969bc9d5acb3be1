using System;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;

namespace IXVEVO
{
    /// <summary>
    /// Represents the version number of a firmware.
    /// </summary>
    /// <filterpriority>2</filterpriority>
    public class FirmwareVersion : ICloneable, IComparable, IComparable<FirmwareVersion>, IEquatable<FirmwareVersion>
    {
        #region Private member variables
        /// <summary>
        /// Components read major.minor[.build[.revision[.optional]]]. Major and Minor are always
        /// defined and start at 0. The other three use -1 to mean "not given", and ToString(),
        /// Equals and CompareTo all read that marker.
        /// </summary>
        private int _Major;

        private int _Minor;

        /// <summary>
        /// The constructors and TryParse set a component only when every earlier one is set. The
        /// Optional setter is the only way to set a later component while an earlier one stays -1.
        /// ToString() then stops at the first -1.
        /// </summary>
        private int _Build = -1;

        private int _Revision = -1;

        private int _Optional = -1;
        #endregion

        #region Public properties
        /// <summary>
        /// Gets the value of the major component of the firmware version number.
        /// </summary>
        /// <returns>
        /// A 32-bit signed integer that represent the major version number.
        /// </returns>
        /// <filterpriority>1</filterpriority>
        public int Major
        {
            get
            {
                return this._Major;
            }
        }

        /// <summary>
        /// Gets the value of the minor component of the firmware version number.
        /// </summary>
        /// <returns>
        /// A 32-bit signed integer that represent the minor version number.
        /// </returns>
        /// <filterpriority>1</filterpriority>
        public int Minor
        {
            get
            {
                return this._Minor;
            }
        }

        /// <summary>
        /// Gets the value of the build component of the firmware version number.
        /// </summary>
        /// <returns>
        /// A 32-bit signed integer that represent the build number.
        /// </returns>
        /// <filterpriority>1</filterpriority>
        public int Build
        {
            get
            {
                return this._Build;
            }
        }

        /// <summary>
        /// Gets the value of the revision component of the firmware version number.
        /// </summary>
        /// <returns>
        /// A 32-bit signed integer that represent the revision number.
        /// </returns>
        /// <filterpriority>1</filterpriority>
        public int Revision
        {
            get
            {
                return this._Revision;
            }
        }

        /// <summary>
        /// Gets or sets the value of the optional component of the firmware version number.
        /// </summary>
        /// <value></value>
        /// <returns>A 32-bit signed integer that represents the optional component.</returns>
        public int Optional
        {
            get
            {
                return this._Optional;
            }
            // Any int is stored as given, with no range check. Setting -1 makes the component
            // undefined again.
            set
            {
                this._Optional = value;
            }
        }
        #endregion

        #region Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="T:IXVEVO.FirmwareVersion"></see> class using the specified major, minor, build, revision, and optional values, if build, revision, and optional values are defined.
        /// </summary>
        /// <param name="major">The major version number.</param>
        /// <param name="minor">The minor version number.</param>
        /// <param name="build">The build number.</param>
        /// <param name="revision">The revision number.</param>
        /// <param name="optional">The optional numric field for the revision number.</param>
        /// <exception cref="T:System.ArgumentOutOfRangeException">At least one argument is less than zero</exception>
        /// <filterpriority>2</filterpriority>
        public FirmwareVersion(int major, int minor, int build, int revision, int optional)
        {
            // The checks run in argument order, so the exception names the first negative
            // argument. Because negatives are refused here, -1 in a field can only come from a
            // component that was left out.
            if (major < 0)
            {
                throw new ArgumentOutOfRangeException("major");
            }

            if (minor < 0)
            {
                throw new ArgumentOutOfRangeException("minor");
            }

            if (build < 0)
            {
                throw new ArgumentOutOfRangeException("build");
            }

            if (revision < 0)
            {
                throw new ArgumentOutOfRangeException("revision");
            }

            if (optional < 0)
            {
                throw new ArgumentOutOfRangeException("optional");
            }

            this._Major = major;
            this._Minor = minor;
            this._Build = build;
            this._Revision = revision;
            this._Optional = optional;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="T:IXVEVO.FirmwareVersion"></see> class using the specified major, minor, build, and revision values if build and revision are defined.
        /// </summary>
        /// <param name="major">The major version number.</param>
        /// <param name="minor">The minor version number.</param>
        /// <param name="build">The build number.</param>
        /// <param name="revision">The revision number.</param>
        /// <exception cref="T:System.ArgumentOutOfRangeException">At least one argument is less than zero</exception>
        /// <filterpriority>2</filterpriority>
        public FirmwareVersion(int major, int minor, int build, int revision)
        {
            if (major < 0)
            {
                throw new ArgumentOutOfRangeException("major");
            }

            if (minor < 0)
            {
                throw new ArgumentOutOfRangeException("minor");
            }

            if (build < 0)
            {
                throw new ArgumentOutOfRangeException("build");
            }

            if (revision < 0)
            {
                throw new ArgumentOutOfRangeException("revision");
            }

            // Optional is not taken here, so it keeps its -1 initializer.
            this._Major = major;
            this._Minor = minor;
            this._Build = build;
            this._Revision = revision;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="T:IXVEVO.FirmwareVersion"></see> class using the specified major, minor, and build values if build is not undefined.
        /// </summary>
        /// <param name="major">The major version number.</param>
        /// <param name="minor">The minor version number.</param>
        /// <param name="build">The build number.</param>
        /// <exception cref="T:System.ArgumentOutOfRangeException">At least one argument is less than zero</exception>
        /// <filterpriority>2</filterpriority>
        public FirmwareVersion(int major, int minor, int build)
        {
            if (major < 0)
            {
                throw new ArgumentOutOfRangeException("major");
            }

            if (minor < 0)
            {
                throw new ArgumentOutOfRangeException("minor");
            }

            if (build < 0)
            {
                throw new ArgumentOutOfRangeException("build");
            }

            // Revision and Optional keep their -1 initializers.
            this._Major = major;
            this._Minor = minor;
            this._Build = build;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="T:IXVEVO.FirmwareVersion"></see> class using the specified major and minor values.
        /// </summary>
        /// <param name="major">The major version number.</param>
        /// <param name="minor">The minor version number.</param>
        /// <exception cref="T:System.ArgumentOutOfRangeException">At least one argument is less than zero</exception>
        /// <filterpriority>2</filterpriority>
        public FirmwareVersion(int major, int minor)
        {
            if (major < 0)
            {
                throw new ArgumentOutOfRangeException("major");
            }

            if (minor < 0)
            {
                throw new ArgumentOutOfRangeException("minor");
            }

            // Build, Revision and Optional keep their -1 initializers, so the value prints as
            // "major.minor".
            this._Major = major;
            this._Minor = minor;
        }

        /// <summary>
        /// Initializes a new instance of the IXVEVO.FirmwareVersion(major, minor, build, revision, optional) class using the specified string.
        /// </summary>
        /// <param name="version">A string comprised of two to five version components separated by periods.</param>
        /// <exception cref="T:System.ArgumentNullException"><paramref name="version"/> is undefined</exception>
        /// <exception cref="T:System.FormatException"><paramref name="version"/> is not in a valid format</exception>
        /// <filterpriority>1</filterpriority>
        public FirmwareVersion(string version)
        {
            // A null string throws ArgumentNullException from Parse, and badly formed text throws
            // FormatException, before any field is written.
            FirmwareVersion v = FirmwareVersion.Parse(version);
            if (v == null)
            {
                throw new FormatException("\"" + version + "\" is not two to five non-negative integers separated by periods");
            }
            this._Major = v.Major;
            this._Minor = v.Minor;
            this._Build = v.Build;
            this._Revision = v.Revision;
            this._Optional = v.Optional;
        }

        /// <summary>
        /// Initializes a new instance of the IXVEVO.FirmwareVersion class.
        /// </summary>
        /// <filterpriority>2</filterpriority>
        public FirmwareVersion()
        {
            // The result is 0.0 with build, revision and optional undefined. Clone builds on this
            // value and then overwrites every field.
            this._Major = 0;
            this._Minor = 0;
        }
        #endregion

        #region Public methods
        /// <summary>
        /// Creates a new <see cref="T:IXVEVO.FirmwareVersion"></see> object whose value is a copy of the current <see cref="T:IXVEVO.FirmwareVersion"></see> object.
        /// </summary>
        /// <returns>
        /// A new <see cref="T:IXVEVO.FirmwareVersion"></see> object whose values are a copy of the current <see cref="T:IXVEVO.FirmwareVersion"></see> object.
        /// </returns>
        /// <filterpriority>2</filterpriority>
        public object Clone()
        {
            // The fields are copied directly, not through a constructor. This keeps -1 markers and
            // any value set through Optional exactly as they are. All fields are ints, so the copy
            // shares no state with the original.
            FirmwareVersion v = new FirmwareVersion();
            v._Major = this._Major;
            v._Minor = this._Minor;
            v._Build = this._Build;
            v._Revision = this._Revision;
            v._Optional = this._Optional;
            return v;
        }

        /// <summary>
        /// Compares the current <see cref="T:IXVEVO.FirmwareVersion"></see> object to a specified object.
        /// </summary>
        /// <param name="obj">An object that evaluates to a <see cref="T:IXVEVO.FirmwareVersion"></see>.</param>
        /// <returns>
        /// A signed integer that indicates the relative values of the two objects, as shown in the following table.Return ValueDescriptionA negative integerThe current <see cref="T:IXVEVO.FirmwareVersion"></see> object is a version before <paramref name="obj"/>.ZeroThe current <see cref="T:IXVEVO.FirmwareVersion"></see> object is the same version as <paramref name="obj"/>.A positive integerThe current <see cref="T:IXVEVO.FirmwareVersion"></see> object is a version subsequent to <paramref name="obj"/>.-or-<paramref name="obj"/> is null.
        /// </returns>
        /// <exception cref="T:System.ArgumentException"><paramref name="obj"/> is not a <see cref="T:IXVEVO.FirmwareVersion"></see>.</exception>
        /// <filterpriority>1</filterpriority>
        public int CompareTo(object obj)
        {
            // Null sorts before every version. Anything that is not a FirmwareVersion throws
            // ArgumentException. The result is only ever -1, 0 or 1.
            if (obj == null)
                return 1;
            FirmwareVersion v = obj as FirmwareVersion;
            if (v == null)
                throw new ArgumentException("obj");
            // Components are compared left to right, and the first difference decides. For
            // example, 2.0 is after 1.9.9, because Major decides before Minor is read.
            if (this._Major != v._Major)
                return this._Major > v._Major ? 1 : -1;
            if (this._Minor != v._Minor)
                return this._Minor > v._Minor ? 1 : -1;
            // An undefined component (-1) sorts below any defined one. So 1.2 comes before 1.2.0,
            // and 1.2.3 comes before 1.2.3.0.
            if (this._Build != v._Build)
                return this._Build > v._Build ? 1 : -1;
            if (this._Revision != v._Revision)
                return this._Revision > v._Revision ? 1 : -1;
            if (this._Optional != v._Optional)
                return this._Optional > v._Optional ? 1 : -1;
            return 0;
        }

        /// <summary>
        /// Compares the current instance with a specified <see cref="T:IXVEVO.FirmwareVersion"></see> object and indicates whether the current instance is earlier than, the same as, or later than the specified <see cref="T:IXVEVO.FirmwareVersion"></see> object.
        /// </summary>
        /// <param name="other">A <see cref="T:IXVEVO.FirmwareVersion"></see> object.</param>
        /// <returns>
        /// A signed number that indicates the relative values of the two objects, as shown in the following table.Return ValueDescriptionA negative integerThe current <see cref="T:IXVEVO.FirmwareVersion"></see> object is a version before <paramref name="other"/>.ZeroThe current <see cref="T:IXVEVO.FirmwareVersion"></see> object is the same version as <paramref name="other"/>.A positive integerThe current <see cref="T:IXVEVO.FirmwareVersion"></see> object is a version subsequent to <paramref name="other"/>.-or-<paramref name="other"/> is null.
        /// </returns>
        /// <filterpriority>2</filterpriority>
        public int CompareTo(FirmwareVersion other)
        {
            // This is the same ordering as CompareTo(object), and the two must change together.
            // The null test here goes through the overloaded ==, which casts to object, so it does
            // not recurse.
            if (other == null)
                return 1;
            if (this._Major != other._Major)
                return this._Major > other._Major ? 1 : -1;
            if (this._Minor != other._Minor)
                return this._Minor > other._Minor ? 1 : -1;
            if (this._Build != other._Build)
                return this._Build > other._Build ? 1 : -1;
            if (this._Revision != other._Revision)
                return this._Revision > other._Revision ? 1 : -1;
            if (this._Optional != other._Optional)
                return this._Optional > other._Optional ? 1 : -1;
            return 0;
        }

        /// <summary>
        /// Returns a value indicating whether the current <see cref="T:IXVEVO.FirmwareVersion"></see> object is equal to a specified object.
        /// </summary>
        /// <param name="obj">The object to compare with the current <see cref="T:IXVEVO.FirmwareVersion"></see> object or null.</param>
        /// <returns>
        /// true if the current <see cref="T:IXVEVO.FirmwareVersion"></see> object and <paramref name="obj"/> are both <see cref="T:IXVEVO.FirmwareVersion"></see> objects, and every component of the current <see cref="T:IXVEVO.FirmwareVersion"></see> object matches the corresponding component of <paramref name="obj"/>; otherwise, false.
        /// </returns>
        /// <filterpriority>2</filterpriority>
        [SuppressMessage("Microsoft.Usage", "CA1816:CallGCSuppressFinalizeCorrectly")]
        public override bool Equals(object obj)
        {
            // Anything that is not a FirmwareVersion, including null, is unequal.
            FirmwareVersion v = obj as FirmwareVersion;
            if (v == null)
                return false;
            // All five fields must match, including -1 markers. So 1.2 does not equal 1.2.0, which
            // agrees with CompareTo giving a nonzero result for them.
            if (this._Major != v._Major || this._Minor != v._Minor || this._Build != v._Build || this._Revision != v._Revision || this._Optional != v._Optional)
                return false;
            return true;
        }

        /// <summary>
        /// Returns a value indicating whether the current <see cref="T:IXVEVO.FirmwareVersion"></see> object is equal to a specified object.
        /// </summary>
        /// <param name="obj">The object to compare with the current <see cref="T:IXVEVO.FirmwareVersion"></see> object or null.</param>
        /// <returns>
        /// true if the current <see cref="T:IXVEVO.FirmwareVersion"></see> object and <paramref name="obj"/> represet the same version number; otherwise, false.
        /// </returns>
        public bool Equals(FirmwareVersion obj)
        {
            // Same rule as Equals(object); operator == relies on this overload for non-null left
            // operands.
            if (obj == null)
                return false;
            if (this._Major != obj._Major || this._Minor != obj._Minor || this._Build != obj._Build || this._Revision != obj._Revision || this._Optional != obj._Optional)
                return false;
            return true;
        }

        /// <summary>
        /// Converts the value of the current <see cref="T:IXVEVO.FirmwareVersion"></see> object to its equivalent <see cref="T:System.String"></see> representation.
        /// </summary>
        /// <returns>
        /// The <see cref="T:System.String"></see> representation of the values of the major, minor, build, revision, and optional components of the current <see cref="T:IXVEVO.FirmwareVersion"></see> object, as depicted in the following format. Each component is separated by a period character ('.'). Square brackets ('[' and ']') indicate a component that will not appear in the return value if the component is not defined:major.minor[.build[.revision[.optional]]]For example, if you create a <see cref="T:IXVEVO.FirmwareVersion"></see> object using the constructor FirmwareVersion(1,1,1,1,1), the returned string is "1.1.1.1.1".
        /// </returns>
        /// <filterpriority>2</filterpriority>
        public override string ToString()
        {
            // The string stops before the first undefined component. For example, new
            // FirmwareVersion(1, 2, 3) gives "1.2.3", and new FirmwareVersion(4, 5) gives "4.5".
            if (this._Build == -1)
                return this.ToString(2);
            if (this._Revision == -1)
                return this.ToString(3);
            if (this._Optional == -1)
                return this.ToString(4);
            return this.ToString(5);
        }

        /// <summary>
        /// Converts the value of the current <see cref="T:IXVEVO.FirmwareVersion"></see> object to its equivalent <see cref="T:System.String"></see> representation. A specified count indicates the number of components to return.
        /// </summary>
        /// <param name="fieldCount">The number of components to return. The <paramref name="fieldCount"/> ranges from 0 to 5.</param>
        /// <returns>
        /// The <see cref="T:System.String"></see> representation of the values of the major, minor, build, revision, and optional components of the current <see cref="T:IXVEVO.FirmwareVersion"></see> object, each separated by a period character ('.'). The <paramref name="fieldCount"/> parameter determines how many components are returned.fieldCountReturn valueFormat0An empty string ("")1major2major.minor3major.minor.build4major.minor.build.revision5major.minor.build.revision.optionalFor example, if you create <see cref="T:IXVEVO.FirmwareVersion"></see> using the constructor FirmwareVersion(1,1,1,1,1), ToString(4) returns "1.1.1.1".
        /// </returns>
        /// <exception cref="T:System.ArgumentException"><paramref name="fieldCount"/> equals 3, and the <see cref="P:IXVEVO.FirmwareVersion.Build"></see> property is not defined.-or-<paramref name="fieldCount"/> equals 4, and the <see cref="P:IXVEVO.FirmwareVersion.Revision"></see> property is not defined.-or-fieldCount equals 5, and the <see cref="P:IXVEVO.FirmwareVersion.Optional"></see> property is not defined.-or-<paramref name="fieldCount"/> is greater than 5.-or-<paramref name="fieldCount"/> is less than 0.</exception>
        /// <filterpriority>2</filterpriority>
        public string ToString(int fieldCount)
        {
            // Asking for a component that is undefined throws ArgumentException. For example, with
            // (1, 2, 3), ToString(2) gives "1.2" but ToString(4) throws. Counts below 0 or above 5
            // also end in ArgumentException, either at an undefined component or at the final
            // throw.
            switch (fieldCount)
            {
            case 0:
                return string.Empty;
            case 1:
                return this._Major.ToString();
            case 2:
                return this._Major + "." + this._Minor;
            default:
                if (this._Build == -1)
                    throw new ArgumentException("fieldCount");
                if (fieldCount == 3)
                    return this._Major + "." + this._Minor + "." + this._Build;
                if (this._Revision == -1)
                    throw new ArgumentException("fieldCount");
                if (fieldCount == 4)
                    return this.Major + "." + this._Minor + "." + this._Build + "." + this._Revision;
                if (this._Optional == -1)
                    throw new ArgumentException("fieldCount");
                if (fieldCount == 5)
                    return this.Major + "." + this._Minor + "." + this._Build + "." + this._Revision + "." + this._Optional;
                throw new ArgumentException("fieldCount");
            }
        }

        /// <summary>
        /// Returns a hash code for the current <see cref="T:IXVEVO.FirmwareVersion"></see> object.
        /// </summary>
        /// <returns>
        /// A 32-bit signed integer hash code.
        /// </returns>
        /// <filterpriority>2</filterpriority>
        public override int GetHashCode()
        {
            // Each int hashes to its own value, so equal versions always hash equal. Because XOR
            // ignores order, versions with the same components in another order share a hash. For
            // example, 1.2 and 2.1 give the same value.
            return this._Major.GetHashCode() ^ this._Minor.GetHashCode() ^ this._Build.GetHashCode() ^ this._Revision.GetHashCode() ^ this._Optional.GetHashCode();
        }
        #endregion

        #region Operators
        /// <summary>
        /// Determines whether two specified <see cref="T:IXVEVO.FirmwareVersion"></see> objects are equal.
        /// </summary>
        /// <param name="v1">The first object.</param>
        /// <param name="v2">The second object.</param>
        /// <returns>
        /// true if <paramref name="v1"/> equals <paramref name="v2"/>; otherwise, false.
        /// </returns>
        /// <filterpriority>3</filterpriority>
        public static bool operator ==(FirmwareVersion v1, FirmwareVersion v2)
        {
            // The casts to object keep this null test from calling this operator again. Two nulls
            // are equal, and null never equals a non-null version.
            if ((object)v1 == null)
            {
                return (object)v2 == null;
            }
            else
                return v1.Equals(v2);
        }

        /// <summary>
        /// Determines whether two specified <see cref="T:IXVEVO.FirmwareVersion"></see> objects are not equal.
        /// </summary>
        /// <param name="v1">The first object.</param>
        /// <param name="v2">The second object.</param>
        /// <returns>
        /// true if <paramref name="v1"/> does not equal <paramref name="v2"/>; otherwise, false.
        /// </returns>
        /// <filterpriority>3</filterpriority>
        public static bool operator !=(FirmwareVersion v1, FirmwareVersion v2)
        {
            // Inequality is defined through ==, so both operators always agree, including on
            // nulls.
            return !(v1 == v2);
        }

        /// <summary>
        /// Determines whether a specified <see cref="T:IXVEVO.FirmwareVersion"></see> object precedes another specified <see cref="T:IXVEVO.FirmwareVersion"></see>.
        /// </summary>
        /// <param name="v1">The first object.</param>
        /// <param name="v2">The second object.</param>
        /// <returns>
        /// true if <paramref name="v1"/> precedes <paramref name="v2"/>; otherwise, false.
        /// </returns>
        /// <exception cref="T:System.ArgumentNullException"><paramref name="v1"/> evaluates to null.</exception>
        /// <filterpriority>3</filterpriority>
        public static bool operator <(FirmwareVersion v1, FirmwareVersion v2)
        {
            // A null left operand throws. A null right operand makes CompareTo return 1, so the
            // result is false.
            if ((object)v1 == null)
                throw new ArgumentNullException("v1");
            return v1.CompareTo(v2) < 0;
        }

        /// <summary>
        /// Determines whether a specified <see cref="T:IXVEVO.FirmwareVersion"></see> object precedes or is the same version as another specified <see cref="T:IXVEVO.FirmwareVersion"></see>.
        /// </summary>
        /// <param name="v1">The first object.</param>
        /// <param name="v2">The second object.</param>
        /// <returns>
        /// true if <paramref name="v1"/> precedes <paramref name="v2"/> or they are the same version; otherwise, false.
        /// </returns>
        /// <exception cref="T:System.ArgumentNullException"><paramref name="v1"/> evaluates to null.</exception>
        /// <filterpriority>3</filterpriority>
        public static bool operator <=(FirmwareVersion v1, FirmwareVersion v2)
        {
            // Same null rules as operator <: a null left operand throws, and a null right operand
            // yields false.
            if ((object)v1 == null)
                throw new ArgumentNullException("v1");
            return v1.CompareTo(v2) <= 0;
        }

        /// <summary>
        /// Determines whether a specified <see cref="T:IXVEVO.FirmwareVersion"></see> object follows another specified <see cref="T:IXVEVO.FirmwareVersion"></see> object.
        /// </summary>
        /// <param name="v1">The first object.</param>
        /// <param name="v2">The second object.</param>
        /// <returns>
        /// true if <paramref name="v1"/> follows <paramref name="v2"/>; otherwise, false.
        /// </returns>
        /// <filterpriority>3</filterpriority>
        public static bool operator >(FirmwareVersion v1, FirmwareVersion v2)
        {
            // The operands are swapped to reuse <, so the null rules swap too. A null right
            // operand throws ArgumentNullException named "v1", and a null left operand gives
            // false.
            return v2 < v1;
        }

        /// <summary>
        /// Determines whether a specified <see cref="T:IXVEVO.FirmwareVersion"></see> object follows or is the same version as another specified <see cref="T:IXVEVO.FirmwareVersion"></see> object.
        /// </summary>
        /// <param name="v1">The first object.</param>
        /// <param name="v2">The second object.</param>
        /// <returns>
        /// true if <paramref name="v1"/> follows <paramref name="v2"/> or they are the same version; otherwise, false.
        /// </returns>
        /// <filterpriority>3</filterpriority>
        public static bool operator >=(FirmwareVersion v1, FirmwareVersion v2)
        {
            // Swapped like operator >: a null right operand throws ArgumentNullException named
            // "v1", and a null left operand gives false.
            return v2 <= v1;
        }
        #endregion

        #region Parsing methods
        /// <summary>
        /// Converts the string representation of a firmware version to its <see cref="T:IXVEVO.FirmwareVersion"></see> equivalent.
        /// </summary>
        /// <param name="input">A string that contains a firmware version to convert.</param>
        /// <returns>
        /// A <see cref="T:IXVEVO.FirmwareVersion"></see> instance that is equivalent to the firmware version contained in <paramref name="input"/>, if the conversion succeeded, or null if the conversion failed. The conversion fails if the <paramref name="input"/> parameter is not in a valid format.
        /// </returns>
        /// <exception cref="T:System.ArgumentNullException"><paramref name="input"/> is undefined.</exception>
        public static FirmwareVersion Parse(string input)
        {
            // Only a null input throws. Badly formed text returns null instead of throwing.
            if (input == null)
            {
                throw new ArgumentNullException("input");
            }

            FirmwareVersion result;
            if (FirmwareVersion.TryParse(input, out result) == false)
            {
                return null;
            }
            else
                return result;
        }

        /// <summary>
        /// Converts the string representation of a firmware version to its <see cref="T:IXVEVO.FirmwareVersion"></see> equivalent and returns a value that indicates whether the conversion succeeded.
        /// </summary>
        /// <param name="input">A string that contains a firmware version to convert.</param>
        /// <param name="result">When this method returns, contains a <see cref="T:IXVEVO.FirmwareVersion"></see> instance that is equivalent to the firmware version contained in <paramref name="input"/>, if the conversion succeeded, or null if the conversion failed. The conversion fails if the <paramref name="input"/> parameter is not in a valid format. This parameter is passed uninitialized.</param>
        /// <returns>
        /// true if <paramref name="input"/> was converted successfully; otherwise, false.
        /// </returns>
        /// <exception cref="T:System.ArgumentNullException"><paramref name="input"/> is undefined.</exception>
        [SuppressMessage("Microsoft.Design", "CA1007:UseGenericsWhereAppropriate")]
        public static bool TryParse(string input, out FirmwareVersion result)
        {
            // Null throws instead of returning false. Every other failure returns false with
            // result set to null.
            if (input == null)
            {
                throw new ArgumentNullException("input");
            }

            int major;
            int minor;
            int build;
            int revision;
            int optional;

            // Split keeps empty entries, so "1..2" or "1.2." yields an empty component that
            // int.TryParse rejects. An empty string gives one component and fails the count check.
            string[] components = input.Split(new char[] { '.' });
            int componentCount = components.Length;
            // Only two to five components are accepted. For example, "7" and "1.2.3.4.5.6" both
            // fail here.
            if ((componentCount < 2) || (componentCount > 5))
            {
                result = null;
                return false;
            }

            // Components are parsed in order, and the first bad one ends the parse. Later
            // components are not read.
            if (!FirmwareVersion.TryParseComponent(components[0], out major))
            {
                result = null;
                return false;
            }
            else if (!TryParseComponent(components[1], out minor))
            {
                result = null;
                return false;
            }
            else
            {
                // The nesting picks the constructor that matches the component count, so
                // components past the count stay -1. For example, "1.2.3" yields Revision and
                // Optional of -1.
                if (componentCount > 2)
                {
                    if (!TryParseComponent(components[2], out build))
                    {
                        result = null;
                        return false;
                    }
                    if (componentCount > 3)
                    {
                        if (!TryParseComponent(components[3], out revision))
                        {
                            result = null;
                            return false;
                        }
                        if (componentCount > 4)
                        {
                            if (!TryParseComponent(components[4], out optional))
                            {
                                result = null;
                                return false;
                            }
                            result = new FirmwareVersion(major, minor, build, revision, optional);
                        }
                        else
                        {
                            result = new FirmwareVersion(major, minor, build, revision);
                        }
                    }
                    else
                    {
                        result = new FirmwareVersion(major, minor, build);
                    }
                }
                else
                {
                    result = new FirmwareVersion(major, minor);
                }
                return true;
            }
        }

        /// <summary>
        /// Private helper method for the TryParse method.
        /// </summary>
        /// <param name="component"></param>
        /// <param name="parsedComponent"></param>
        /// <returns></returns>
        [SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters")]
        private static bool TryParseComponent(string component, out int parsedComponent)
        {
            // NumberStyles.Integer allows surrounding white space and a leading sign, using
            // invariant-culture signs. So " 1.+2" parses as 1.2, and "-0" is accepted as 0. A
            // value above int.MaxValue makes int.TryParse fail, so the parse fails.
            if (!int.TryParse(component, NumberStyles.Integer, CultureInfo.InvariantCulture, out parsedComponent))
            {
                return false;
            }
            else if (parsedComponent < 0)
            {
                return false;
            }
            else
                return true;
        }
        #endregion
    }
}
