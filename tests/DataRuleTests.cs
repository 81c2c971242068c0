/*
 * Checks three data rules: fixed-size text fields are encoded as Shift_JIS, the value union is
 * read through its type code, and error codes have a fixed layout.
 */
using System.Linq;
using System.Reflection;
using Welbetor.IA.iPCS.CENTUMVP.HIS.Wrapper.InnerCommon;
using Xunit;

namespace Welbetor.IA.iPCS.CENTUMVP.HIS.Wrapper.RDBH.Tests
{
    /// <summary> The rules the reads rest on: fixed text fields, the value union, the error codes. </summary>
    public class DataRuleTests
    {
        [Fact]
        public void FixedTextFieldsAreShiftJisCutToTheBufferAndReadUpToTheFirstZero()
        {
            // The train name's 7 characters take 14 Shift_JIS bytes and survive whole; the
            // 36-character comment comes back cut to 24 characters.
            RdTrainName train = new RdTrainName { TrainName = "反応器トレイン", TrainComment = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ" };
            Assert.Equal("反応器トレイン", train.TrainName);
            Assert.Equal(14, System.Text.Encoding.GetEncoding("Shift_JIS").GetByteCount(train.TrainName));
            Assert.Equal("0123456789ABCDEFGHIJKLMN", train.TrainComment);

            // Each ushort gives its low byte first, so 0x4241 reads as "AB", and the zero word
            // ends the text before the later words.
            CheckData data = new CheckData { Bits16 = new ushort[] { 0x4241, 0x0000, 0x4443, 0 } };
            Assert.Equal("AB", data.String8);
        }

        [Fact]
        public void TheValueUnionIsReadThroughItsType()
        {
            RdUnitWrtReq req = new RdUnitWrtReq { Value = (short)-2, Type = (byte)ValueTypeCode.Sint16 };
            Assert.Equal((short)-2, req.Value);
            // Changing only the type code reinterprets the same stored bits, so −2 read as Uint16
            // becomes 65534.
            req.Type = (byte)ValueTypeCode.Uint16;
            Assert.Equal((ushort)65534, req.Value);
            req.Value = "ABC";
            req.Type = (byte)ValueTypeCode.String16;
            Assert.Equal("ABC", req.Value);

            RdReadAns ans = new RdReadAns { Type = (byte)ValueTypeCode.Float64s, Rd = new F64Status { Value = 2.5, Status = 7 } };
            Assert.Equal(2.5, ((F64Status)ans.Rd).Value);
            Assert.Equal(7u, ((F64Status)ans.Rd).Status);
            // With no type selected, Rd reads as null.
            ans.Type = (byte)ValueTypeCode.NotSelected;
            Assert.Null(ans.Rd);
        }

        [Fact]
        public void EachErrorCodeKeepsItsDetailCodeInTheLow16Bits()
        {
            ulong[] codes = typeof(RDBHErrorCode).GetFields(BindingFlags.Public | BindingFlags.Static).Select(f => (ulong)f.GetValue(null)).ToArray();
            // Every public code shares the same high 48 bits, so only the low 16 bits tell codes
            // apart.
            Assert.All(codes, c => Assert.Equal(0xC000000100010000ul, c & ~0xFFFFul));
            Assert.Equal(1ul, RDBHErrorCode.RdbhErrNotExistPrjt & 0xFFFF);
            Assert.Equal(9ul, RDBHErrorCode.RdbhErrNotExistBatchID & 0xFFFF);
            Assert.Equal(40ul, RDBHErrorCode.RdbhErrInvalidRecipeName & 0xFFFF);
            // Also checks that no two codes share a value.
            Assert.Equal(codes.Length, codes.Distinct().Count());
        }
    }
}
