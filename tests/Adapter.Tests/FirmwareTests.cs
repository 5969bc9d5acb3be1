/*
 * Pins down FirmwareVersion: parsing of two to five dot-separated non-negative components,
 * component-wise ordering, value equality, formatting and cloning, plus FirmwareInfo equality. A
 * component that was never given reads -1. On bad text Parse returns null and TryParse returns
 * false, while the string constructor throws FormatException. All three throw
 * ArgumentNullException on null.
 */
using System;
using IXVEVO;
using Xunit;

namespace Adapter.Tests
{
    public class FirmwareTests
    {
        [Fact]
        public void ParseReadsTwoToFiveComponents()
        {
            FirmwareVersion two = FirmwareVersion.Parse("1.2");
            // Only Major and Minor come from "1.2"; Build, Revision and Optional stay -1.
            Assert.Equal(new int[] { 1, 2, -1, -1, -1 }, new int[] { two.Major, two.Minor, two.Build, two.Revision, two.Optional });

            FirmwareVersion five;
            // A leading space and a plus sign on a component are accepted.
            Assert.True(FirmwareVersion.TryParse(" 1.+2.3.4.5", out five));
            Assert.Equal(new int[] { 1, 2, 3, 4, 5 }, new int[] { five.Major, five.Minor, five.Build, five.Revision, five.Optional });

            FirmwareVersion three = new FirmwareVersion("1.2.3");
            Assert.Equal(new int[] { 1, 2, 3, -1 }, new int[] { three.Major, three.Minor, three.Build, three.Revision });
        }

        /// <summary>
        /// The cases are one component, an empty component, six components, a negative component
        /// and a value too large for int.
        /// </summary>
        [Theory]
        [InlineData("7")]
        [InlineData("1..2")]
        [InlineData("1.2.3.4.5.6")]
        [InlineData("1.-2")]
        [InlineData("1.2.99999999999")]
        public void BadlyFormedTextGivesNull(string text)
        {
            FirmwareVersion result;
            Assert.Null(FirmwareVersion.Parse(text));
            Assert.False(FirmwareVersion.TryParse(text, out result));
            Assert.Null(result);
            Assert.Throws<FormatException>(() => new FirmwareVersion(text));
        }

        [Fact]
        public void NullTextThrows()
        {
            FirmwareVersion result;
            Assert.Throws<ArgumentNullException>(() => FirmwareVersion.Parse(null));
            Assert.Throws<ArgumentNullException>(() => FirmwareVersion.TryParse(null, out result));
            Assert.Throws<ArgumentNullException>(() => new FirmwareVersion((string)null));
        }

        [Fact]
        public void VersionsOrderComponentByComponent()
        {
            FirmwareVersion v12 = new FirmwareVersion(1, 2);
            FirmwareVersion v120 = new FirmwareVersion(1, 2, 0);
            // 1.2 orders below 1.2.0, consistent with the -1 of its undefined Build comparing
            // below 0.
            Assert.True(v12 < v120);
            Assert.True(new FirmwareVersion(2, 0) > new FirmwareVersion(1, 9, 9));
            Assert.True(new FirmwareVersion(1, 2, 3, 4) <= new FirmwareVersion(1, 2, 3, 4, 0));
            Assert.True(new FirmwareVersion(1, 2, 3, 4, 6) >= new FirmwareVersion(1, 2, 3, 4, 5));
            // CompareTo answers exactly -1, 0 or 1 here and puts null below a version. It throws
            // ArgumentException for another type, even a parsable string.
            Assert.Equal(-1, v12.CompareTo((object)v120));
            Assert.Equal(0, v120.CompareTo(new FirmwareVersion("1.2.0")));
            Assert.Equal(1, v12.CompareTo((object)null));
            Assert.Equal(1, v12.CompareTo((FirmwareVersion)null));
            Assert.Throws<ArgumentException>(() => v12.CompareTo("1.2"));
        }

        [Fact]
        public void EqualityAndNullRules()
        {
            FirmwareVersion a = new FirmwareVersion(1, 2, 3);
            FirmwareVersion b = FirmwareVersion.Parse("1.2.3");
            FirmwareVersion none = null;
            Assert.True(a == b);
            Assert.True(a.Equals((object)b));
            Assert.Equal(a.GetHashCode(), b.GetHashCode());
            Assert.True(a != new FirmwareVersion(1, 2, 3, 0));
            Assert.False(a.Equals((object)"1.2.3"));
            // == accepts null on either side without throwing.
            Assert.True(none == null);
            Assert.False(a == none);
            Assert.False(none == a);
            Assert.False(a < none);
            Assert.False(none > a);
            Assert.Throws<ArgumentNullException>(() => none < a);
            Assert.Throws<ArgumentNullException>(() => a > none);
        }

        [Fact]
        public void FormattingStopsAtTheFirstUndefinedComponent()
        {
            FirmwareVersion v = new FirmwareVersion(1, 2);
            // Optional is set while Build is undefined; ToString stops at the first -1, so the 7
            // is hidden.
            v.Optional = 7;
            Assert.Equal("1.2", v.ToString());
            Assert.Equal("1.2.3", new FirmwareVersion(1, 2, 3).ToString());
            Assert.Equal("1.2.3.4.5", new FirmwareVersion(1, 2, 3, 4, 5).ToString());

            FirmwareVersion full = new FirmwareVersion(1, 2, 3, 4, 5);
            // ToString(n) writes the first n components. An n above the defined count, such as 4
            // on a three-component version, or outside 0 to 5 throws ArgumentException.
            Assert.Equal(string.Empty, full.ToString(0));
            Assert.Equal("1", full.ToString(1));
            Assert.Equal("1.2.3.4", full.ToString(4));
            Assert.Throws<ArgumentException>(() => new FirmwareVersion(1, 2, 3).ToString(4));
            Assert.Throws<ArgumentException>(() => full.ToString(6));
            Assert.Throws<ArgumentException>(() => full.ToString(-1));

            // Clone gives a separate object equal to v, keeping the Optional 7 that ToString
            // hides.
            FirmwareVersion copy = (FirmwareVersion)v.Clone();
            Assert.NotSame(v, copy);
            Assert.Equal(v, copy);
            Assert.Equal(7, copy.Optional);
        }

        [Fact]
        public void FirmwareInfoEqualityCoversEveryField()
        {
            FirmwareInfo a = new FirmwareInfo { Name = "fw", Result = HPFI_RESULT.SUCCESS, Version = new FirmwareVersion(1, 2), Date = new DateTime(2026, 1, 2), ErrorMsg = string.Empty };
            // b = a copies the FirmwareInfo, so changing b later leaves a unchanged; a fresh
            // Version that is equal by value keeps them equal.
            FirmwareInfo b = a;
            b.Version = new FirmwareVersion("1.2");
            Assert.True(a == b);
            Assert.True(a.Equals((object)b));
            Assert.Equal(a.GetHashCode(), b.GetHashCode());

            b.Result = HPFI_RESULT.FAILED;
            Assert.True(a != b);
            Assert.False(a.Equals((object)null));
            Assert.False(a.Equals((object)"fw"));

            // Two default FirmwareInfo values compare equal and have equal hashes.
            FirmwareInfo empty = new FirmwareInfo();
            Assert.True(empty == new FirmwareInfo());
            Assert.Equal(empty.GetHashCode(), new FirmwareInfo().GetHashCode());
            b = a;
            // A null Version against a set one compares unequal from either side without throwing.
            b.Version = null;
            Assert.True(a != b);
            Assert.True(b != a);
        }
    }
}
