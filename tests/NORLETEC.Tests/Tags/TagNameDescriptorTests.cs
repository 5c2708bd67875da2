/*
 * Checks that TagNameDescriptor splits a backslash tag path into form name, group type, group or
 * form iteration and tag name, and composes the data and addendum paths back from those parts.
 * Each test builds a descriptor from a path string, or reparses one, and asserts on its
 * properties. Other tests check that the GroupType, GroupIteration and ConfigIniEntry setters
 * rebuild or reject the name. The static StripDataPrefix is tested on its own.
 */
using System;
using NORLETEC.Framework;
using NORLETEC.Framework.Tags;
using Xunit;

namespace NORLETEC.Tests.Tags
{
    public class TagNameDescriptorTests
    {
        [Fact]
        public void ParsesAComparableTagAndComposesItsPathsBack()
        {
            // COMP_SALES_2 splits into the comparable-sales group and iteration 2; the addendum
            // path swaps the leading DATA segment for ADDENDUM and keeps the rest.
            ITagNameDescriptor tag = new TagNameDescriptor(@"\DATA\F\COMP_SALES_2\T");

            Assert.Equal("F", tag.FormName);
            Assert.Equal(FormGroup.ComparableSalesGroup, tag.GroupType);
            Assert.Equal(2, tag.GroupIteration);
            Assert.Equal("T", tag.TagName);
            Assert.Equal(@"\DATA\F\COMP_SALES_2\T", tag.FullTagDataPath);
            Assert.Equal(@"\ADDENDUM\F\COMP_SALES_2\T", tag.FullTagAddenumPath);
        }

        /// <summary>
        /// Each path must come back unchanged from FullTagDataPath, so no case loses anything in
        /// the group parse. The cases are a numbered suffix (ROOM_3), a #-number (SUBJECT#2), fixed
        /// names (ADDENDUM, COMPANYINFO, COMP_LIST_PATH), an unknown name taken as a user group,
        /// and a path with no group segment, which is form level.
        /// </summary>
        [Theory]
        [InlineData(@"\DATA\F\ROOM_3\T", FormGroup.RoomGroup)]
        [InlineData(@"\DATA\F\ADDENDUM\T", FormGroup.AddendumGroup)]
        [InlineData(@"\DATA\F\COMPANYINFO\T", FormGroup.CompanyInfoGroup)]
        [InlineData(@"\DATA\F\SUBJECT#2\T", FormGroup.SubjectReplicatedGroup)]
        [InlineData(@"\DATA\F\COMP_LIST_PATH\T", FormGroup.ComparableListingPathGroup)]
        [InlineData(@"\DATA\F\MYGROUP\T", FormGroup.UserGroup)]
        [InlineData(@"\DATA\F\T", FormGroup.FormLevelGroup)]
        public void EveryKnownGroupComposesItsPathBack(string path, FormGroup group)
        {
            var tag = new TagNameDescriptor(path);

            Assert.Equal(group, tag.GroupType);
            Assert.Equal(path, tag.FullTagDataPath);
        }

        [Fact]
        public void OrderTagsKeepTheirPrefixAndMapToTheOrderAddendum()
        {
            // An ORDER path has no DATA prefix and no form segment; its data path keeps the ORDER
            // prefix, and the addendum path uses ORDERADDEDNUM in its place.
            var tag = new TagNameDescriptor(@"\ORDER\T");

            Assert.Equal(FormGroup.Order, tag.GroupType);
            Assert.Equal(@"\ORDER\T", tag.FullTagDataPath);
            Assert.Equal(@"\ORDERADDEDNUM\T", tag.FullTagAddenumPath);
        }

        [Fact]
        public void AReusedDescriptorForgetsANonConformingTag()
        {
            // A path outside DATA is marked non-conforming and gets an empty addendum path.
            var tag = new TagNameDescriptor(@"\RAPIDFILE\MYTAG");
            Assert.True(tag.IsNonConformingTag);
            Assert.Equal(string.Empty, tag.FullTagAddenumPath);

            // Parse on the same instance must clear the non-conforming flag, so a reused
            // descriptor carries nothing over from the earlier path.
            tag.Parse(@"\DATA\F\SUBJECT\T");

            Assert.False(tag.IsNonConformingTag);
            Assert.Equal(@"\DATA\F\SUBJECT\T", tag.FullTagDataPath);
        }

        [Fact]
        public void ReplicationPlaceholdersAndNumbersGoToTheirIterations()
        {
            // A %REP_COUNT% placeholder leaves the group iteration at InvalidIteration rather than
            // a number. IMAGE#4 sets the form iteration, not the group iteration, to 4 and still
            // composes back the same path.
            var page = new TagNameDescriptor(@"\DATA\F\PAGE#%REP_COUNT%\T");
            var image = new TagNameDescriptor(@"\DATA\F\IMAGE#4\T");

            Assert.Equal(FormGroup.PageGroup, page.GroupType);
            Assert.Equal(TagNameDescriptor.InvalidIteration, page.GroupIteration);
            Assert.Equal(4, image.FormIteration);
            Assert.Equal(@"\DATA\F\IMAGE#4\T", image.FullTagDataPath);
        }

        [Fact]
        public void BadNamesAndIterationsThrow()
        {
            // A non-numeric suffix after a known group, and a path ending right after DATA, raise
            // TagNameDescriptorException; an empty string raises ArgumentException instead.
            // SUBJECT carries no iteration, so setting one is rejected.
            Assert.Throws<TagNameDescriptorException>(() => new TagNameDescriptor(@"\DATA\F\COMP_SALES_X\T"));
            Assert.Throws<TagNameDescriptorException>(() => new TagNameDescriptor(@"\DATA\"));
            Assert.Throws<ArgumentException>(() => new TagNameDescriptor(string.Empty));
            var subject = new TagNameDescriptor(@"\DATA\F\SUBJECT\T");
            Assert.Throws<TagNameDescriptorException>(() => subject.GroupIteration = 2);
        }

        [Fact]
        public void SettingTheGroupTypeRebuildsTheName()
        {
            // Changing GroupType keeps the iteration and rebuilds the name: COMP_SALES_2 becomes
            // COMP_RENT_2.
            var tag = new TagNameDescriptor(@"\DATA\F\COMP_SALES_2\T");

            tag.GroupType = FormGroup.ComparableRentalGroup;

            Assert.Equal("COMP_RENT_2", tag.GroupName);
        }

        [Fact]
        public void ConfigIniEntriesFillTheOrdinalPlaceholders()
        {
            // @1 takes the item at zero-based index 1 of the comma list, so A,B,C gives B. With
            // the one-item list A, index 1 is out of range and reading the path throws
            // InvalidOperationException.
            var tag = new TagNameDescriptor(@"\DATA\F\@1\X") { ConfigIniEntry = "A,B,C" };
            Assert.Equal(@"\DATA\F\B\X", tag.FullTagDataPath);

            tag.ConfigIniEntry = "A";
            Assert.Throws<InvalidOperationException>(() => tag.FullTagDataPath);
        }

        [Fact]
        public void StripDataPrefixIgnoresCaseAndKeepsTheRest()
        {
            // The DATA prefix and its trailing backslash are removed whatever their case, and the
            // rest keeps its own case; a path without that prefix comes back unchanged.
            Assert.Equal(@"f\t", TagNameDescriptor.StripDataPrefix(@"\data\f\t"));
            Assert.Equal(@"\ORDER\T", TagNameDescriptor.StripDataPrefix(@"\ORDER\T"));
        }
    }
}
