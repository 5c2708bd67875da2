/*
 * Exercises the form's building blocks without rendering: the fixed-size header's byte layout and
 * flags, comma-separated command lines, field descriptions stored compressed as additional form
 * info, the comparable group a subsection derives from its fields' tags, and the shared stock icon
 * list. Fields come from FormTestData.NewField, so each has one position rectangle and the Text
 * flag unless a test passes other flags.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using NORLETEC.Framework;
using NORLETEC.Framework.Forms;
using Xunit;
using static NORLETEC.Tests.Forms.FormTestData;

namespace NORLETEC.Tests.Forms
{
    public class FormPartsTests
    {
        [Fact]
        public void AHeaderIsSixtyFourBytesAndLoadsBackItsFields()
        {
            var header = new FormHeader { Created = new DateTime(2020, 5, 6, 7, 8, 9), Icon = StockFormIcon.Photo, RawFormSize = 1234, IsReplicated = true, IsExhibit = true };
            var stream = new MemoryStream();
            header.Save(new BinaryWriter(stream));
            var bytes = stream.ToArray();
            // Written little-endian, 0x00020001 lays down the bytes 01 00 02 00. MinorVer loading
            // as 1 and MajorVer as 2 shows that the minor version is the ushort at offset 0 and
            // the major version the ushort at offset 2.
            BitConverter.GetBytes(0x00020001u).CopyTo(bytes, 0);

            var loaded = new FormHeader();
            loaded.Load(new MemoryStream(bytes));

            // The length of Save's output must equal HeaderSize exactly, whatever the field values
            // are.
            Assert.Equal(FormHeader.HeaderSize, bytes.Length);
            // Each of IsReplicated and IsExhibit shows up as its own bit in Classifications.
            Assert.Equal(new object[] { (ushort)2, (ushort)1, new DateTime(2020, 5, 6, 7, 8, 9), StockFormIcon.Photo, 1234u, FormClassifications.Replicated | FormClassifications.Exhibit },
                new object[] { loaded.MajorVer, loaded.MinorVer, loaded.Created, loaded.Icon, loaded.RawFormSize, loaded.Classifications });
        }

        [Fact]
        public void AnUnreadableDateLoadsAsTheFirstOf1900()
        {
            var bytes = new byte[FormHeader.HeaderSize];
            // The eight bytes at offset 4 hold the creation time as a double. double.MaxValue
            // can't be turned into a DateTime, so Load falls back to a fixed default instead of
            // throwing.
            BitConverter.GetBytes(double.MaxValue).CopyTo(bytes, 4);
            var header = new FormHeader();

            header.Load(new MemoryStream(bytes));

            Assert.Equal(new DateTime(1900, 1, 1), header.Created);
        }

        [Fact]
        public void EachHeaderFlagSetsAndClearsOnlyItsOwnBit()
        {
            var header = new FormHeader { IsMain = true, IsSupplemental = true, IsBusinessManagement = true };

            // Clearing one flag must leave the other set bits untouched.
            header.IsSupplemental = false;

            Assert.Equal(FormClassifications.Main | FormClassifications.BusinessManagement, header.Classifications);
            Assert.True(header.IsMain && header.IsBusinessManagement && !header.IsSupplemental && !header.IsReplicated && !header.IsExhibit);
        }

        /// <summary>
        /// An empty piece between two commas is kept as an empty argument, but a trailing comma
        /// adds no empty last argument.
        /// </summary>
        [Theory]
        [InlineData("a,,b", new[] { "a", "", "b" })]
        [InlineData("a,", new[] { "a" })]
        [InlineData("abc", new[] { "abc" })]
        public void ACommandLineSplitsOnCommas(string line, string[] expected)
        {
            var commandLine = new CommandLine();
            // Parsing a longer line first shows that Parse replaces the earlier arguments rather
            // than appending to them.
            commandLine.Parse("x,y,z,w");

            commandLine.Parse(line);

            Assert.Equal(expected, Enumerable.Range(0, commandLine.Count).Select(i => commandLine[i]));
        }

        [Fact]
        public void ACommandLineRefusesNullEmptyAndOutOfRangeIndexes()
        {
            var commandLine = new CommandLine();

            Assert.Throws<ArgumentNullException>(() => commandLine.Parse(null));
            Assert.Throws<ArgumentException>(() => commandLine.Parse(""));
            // Indexing a CommandLine that holds no arguments throws rather than returning null.
            Assert.Throws<ArgumentOutOfRangeException>(() => commandLine[0]);
        }

        [Fact]
        public void FieldDescriptionsAreStoredCompressedAndMatchedByTagIgnoringCase()
        {
            // Thirty descriptions of about thirty characters each make roughly 900 bytes of raw
            // text. That is the baseline the size check compares against.
            var fields = Enumerable.Range(1, 30).Select(i => NewField(@"\DATA\F\COMP_SALES_" + i + @"\PRICE", description: "The sale price of comparable " + i)).ToList();
            fields.Add(NewField(@"\DATA\F\NODESCRIPTION"));

            var info = new FieldInfoAdditionalFormInfo().SaveDescriptions(fields);
            // The reloaded fields have lowercased tags and a placeholder description. A match
            // therefore proves that tags compare ignoring case, and that a field with no saved
            // description keeps its old value.
            var loaded = fields.Select(f => NewField(f.TagName.ToLower(), description: "old")).ToList();
            new FieldInfoAdditionalFormInfo().LoadDescriptions(loaded, info.Data);

            Assert.Equal(AdditionalFormInfoType.FieldInfoList, info.Type);
            // A size under 30 × 30 bytes means the stored data came out smaller than the raw text.
            Assert.True(info.Size < 30 * 30, "compressed to " + info.Size + " bytes");
            Assert.Equal("The sale price of comparable 30", loaded[29].Description);
            Assert.Equal("old", loaded[30].Description);
        }

        [Fact]
        public void NoDescribedFieldsGiveNoFieldInfo()
        {
            // When no field carries a description, SaveDescriptions returns null rather than an
            // empty info block.
            Assert.Null(new FieldInfoAdditionalFormInfo().SaveDescriptions(new[] { NewField(@"\DATA\F\T") }));
        }

        [Fact]
        public void ASubSectionOfOneComparableRowGivesItsGroupAndPath()
        {
            var sub = new SubSection(null, 0, "s");
            sub.Fields.Add(NewField(@"\DATA\FORMA\COMP_LIST_2\PRICE"));
            sub.Fields.Add(NewField(@"\DATA\FORMA\COMP_LIST_2\DATE"));

            // When every field sits under one COMP_LIST_n folder, the subsection reports the
            // listing group and row n. Its path runs from below \DATA up to and including the row
            // folder, with a trailing backslash.
            Assert.True(sub.HasComparables);
            Assert.Equal(new object[] { FormGroup.ComparableListingGroup, 2, @"FORMA\COMP_LIST_2\" }, new object[] { sub.GroupType, sub.GroupIndex, sub.ComparablePath });
        }

        /// <summary>
        /// A second comparable row, a non-comparable field, or no fields at all each give Unknown,
        /// row 0 and an empty path.
        /// </summary>
        [Theory]
        [InlineData(@"\DATA\F\COMP_SALES_3\T")]
        [InlineData(@"\DATA\F\SUBJECT\T")]
        [InlineData(null)]
        public void AMixedOrEmptySubSectionIsUnknownRowZero(string otherTag)
        {
            var sub = new SubSection(null, 0, "s");
            if (otherTag != null)
            {
                sub.Fields.Add(NewField(@"\DATA\F\COMP_SALES_2\T"));
                sub.Fields.Add(NewField(otherTag));
            }

            Assert.False(sub.HasComparables);
            Assert.Equal(new object[] { FormGroup.Unknown, 0, "" }, new object[] { sub.GroupType, sub.GroupIndex, sub.ComparablePath });
        }

        /// <summary>
        /// UseImage and UseImageUpper each count on their own, but UseImage combined with
        /// ImageReadonly does not, so the flags are compared as whole values rather than tested bit
        /// by bit.
        /// </summary>
        [Theory]
        [InlineData(FieldFlags.UseImage, true)]
        [InlineData(FieldFlags.UseImageUpper, true)]
        [InlineData(FieldFlags.UseImage | FieldFlags.ImageReadonly, false)]
        public void OnlyExactUseImageFlagsCountAsImages(FieldFlags flags, bool hasImages)
        {
            var sub = new SubSection(null, 0, "s");
            sub.Fields.Add(NewField(@"\DATA\F\T", flags));

            Assert.Equal(hasImages, sub.HasImages);
        }

        [Fact]
        public void TheStockIconsLoadInBothSizes()
        {
            // Instance is a shared list: its indexer gives 32×32 images, and ImageList16x16 holds
            // 15 small ones.
            var icons = StockFormIconImageList.Instance;

            Assert.Equal(new Size(32, 32), icons[StockFormIcon.GenericAttachment].Size);
            Assert.Equal(15, icons.ImageList16x16.Images.Count);
        }
    }
}
