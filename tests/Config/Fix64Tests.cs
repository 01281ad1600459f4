/*
 * Checks the Fix64 fixed-point type, whose rounding step the tests take as 2^-32: arithmetic
 * mixing ints and Fix64 values, comparisons, truncation and floor, and conversion from float. The
 * storage tests write values into DData and BufferWriter and read them back, so equality shows the
 * exact value is kept. The last test covers ConfigAttribute's process mask, checked with Type.Is
 * against each AppType.
 */
using System.IO;
using ETModel;
using Xunit;

namespace ETServer.Tests
{
    public class Fix64Tests
    {
        [Fact]
        public void ArithmeticIsExactInBinaryFractions()
        {
            // The implicit conversion from float is exact here because 0.25 is a binary fraction.
            Fix64 quarter = 0.25f;
            Assert.Equal(Fix64.one, quarter * 4);
            Assert.Equal(Fix64.New(3.5), Fix64.New(7) / 2);
            Assert.Equal(Fix64.New(-2.75), Fix64.New(1.25) - 4);
            Assert.Equal(Fix64.New(150), Fix64.New(1.5) * Fix64.hundred);
            // The remainder works as with integers: 7 % 3 is 1.
            Assert.Equal(Fix64.New(1), Fix64.New(7) % 3);
            Assert.True(Fix64.New(0.5) < Fix64.one && Fix64.one <= 1 && -Fix64.one < Fix64.zero);
            // One third: division rounds toward zero by at most one step of 2^-32.
            Fix64 third = Fix64.one / 3;
            // third lies below one third by at most one step, so three of them fall short of one
            // by between 0 and three steps, 3 / 2^32.
            Assert.InRange((double)(Fix64.one - third * 3), 0, 3.0 / 4294967296.0);
            // Dividing by zero throws rather than saturating.
            Assert.Throws<System.DivideByZeroException>(() => Fix64.one / Fix64.zero);
        }

        [Fact]
        public void IntValueDropsTheFractionTowardZeroAndFloorGoesDown()
        {
            Assert.Equal(3, Fix64.New(3.75).int_value);
            // int_value and the int cast drop the fraction toward zero, so -3.75 gives -3, while
            // Floor goes down, turning -3.25 into -4.
            Assert.Equal(-3, Fix64.New(-3.75).int_value);
            Assert.Equal(-3, (int)Fix64.New(-3.0));
            Assert.Equal(Fix64.New(-4), Fix64.Floor(Fix64.New(-3.25)));
            Assert.Equal(Fix64.New(3), Fix64.Floor(Fix64.New(3.75)));
            Assert.Equal(Fix64.New(3.25), Fix64.Abs(Fix64.New(-3.25)));
            Assert.Equal(Fix64.New(-1), Fix64.Min(Fix64.New(-1), Fix64.one));
            // 0.2 gives 200 and 0.7 gives 700, a factor of 1000.
            Assert.Equal(200, FixHelper.MicroSec(0.2f));
            Assert.Equal(700, FixHelper.MicroSec(0.7f));
        }

        [Fact]
        public void DDataReadsNumbersAndTextAndKeepsFix64Exact()
        {
            // Decimal numbers, numeric text and whole numbers all read as exact Fix64 values.
            DData data = DData.RestoreJson("{\"a\": 2.5, \"b\": \"0.75\", \"c\": 3, \"arr\": [1, 2.5], \"pos\": [1, 2]}");
            Assert.Equal(Fix64.New(2.5), data.QueryFix64("a"));
            Assert.Equal(Fix64.New(0.75), data.QueryFix64("b"));
            Assert.Equal(Fix64.New(3), data.QueryFix64("c"));
            // An absent key gives the supplied default.
            Assert.Equal(Fix64.one, data.QueryFix64("missing", Fix64.one));
            Assert.Equal(new[] { Fix64.one, Fix64.New(2.5) }, data.QueryFix64Array("arr"));
            // A two-element array reads as the Fix3 built from its two numbers.
            Assert.Equal(Fix3.New(1, 2), data.QueryFix3("pos"));
            // AddFix64 stores the sum and returns it: 3 + 1 = 4.
            Assert.Equal(Fix64.New(4), data.AddFix64("c", 1));

            Fix64 third = Fix64.one / 3;
            data.SetFix64("third", third);
            // One third has no short decimal form, so matching after ToBytes and FromBytes shows
            // the binary form keeps the exact value.
            Assert.Equal(third, DData.FromBytes(data.ToBytes()).QueryFix64("third"));
            // Read as an int, the stored third gives its integer part, 0.
            Assert.Equal(0, data.QueryInt("third"));
        }

        [Fact]
        public void BufferWriterAndReaderAgree()
        {
            // The reader takes values back in the order written, one call per value.
            BufferWriter writer = new BufferWriter();
            writer.WriteFixed64(Fix64.one / 3);
            // A negative var-length int and long.MinValue exercise the sign and the widest value.
            writer.WriteVarLenInt32(-300);
            writer.WriteVarLenInt64(long.MinValue);
            // A null string reads back as null, kept apart from the following non-ASCII string.
            writer.WriteString(null);
            writer.WriteString("名前");
            writer.WriteBool(true);
            BufferReader reader = new BufferReader(writer.ToArray());
            Assert.Equal(Fix64.one / 3, reader.ReadFixed64());
            Assert.Equal(-300, reader.ReadVarLenInt32());
            Assert.Equal(long.MinValue, reader.ReadVarLenInt64());
            Assert.Null(reader.ReadString());
            Assert.Equal("名前", reader.ReadString());
            Assert.True(reader.ReadBool());
            // Reading past the end throws EndOfStreamException, which also shows the six writes
            // left no extra bytes.
            Assert.Throws<EndOfStreamException>(() => reader.ReadByte());
        }

        [Fact]
        public void TableMasksSelectTheProcesses()
        {
            // The first three masks are raw ints; the test fixes only which process types each
            // admits.
            Assert.True(new ConfigAttribute(-1073741568).Type.Is(AppType.Game));
            Assert.True(new ConfigAttribute(4095).Type.Is(AppType.Battle));
            Assert.False(new ConfigAttribute(-1073741824).Type.Is(AppType.Game));
            // A table marked for the client is not admitted for Game, while the parameterless
            // attribute admits Game.
            Assert.False(new ConfigAttribute(AppType.Client).Type.Is(AppType.Game));
            Assert.True(new ConfigAttribute().Type.Is(AppType.Game));
        }
    }
}
