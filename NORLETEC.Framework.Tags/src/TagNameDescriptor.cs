#region header
//------------------------------------------------------------------------------
//
// TagNameDescriptor
//
//   This class is given a FULL tag name, ie \Data\Form Name\Group Name\Tag Name,
//   or is given a non-conforming tag name (ie \Rapidfile folder\mytag).  It then
//   provides access to the form, group, etc. parts of the full tag name.  Basically
//   it provides an OO way of referencing and manipulating tag names.
//
//------------------------------------------------------------------------------
#endregion
using System;
using System.Text.RegularExpressions;
using System.ComponentModel;
using System.Security.Permissions;
using System.Runtime.InteropServices;

namespace NORLETEC.Framework.Tags
{
	[Guid("49985E20-4DCC-4063-928F-1D8C28DBA137")]
    [ComVisible(true)]
	public class TagNameDescriptor : ITagNameDescriptor
	{
        /// <summary>
        /// The prefixes are upper-case because IsDataTag, IsOrderTag and Parse compare them against
        /// upper-cased input. DataPrefix is also the prefix FullTagDataPath puts back on every
        /// conforming path that is not an order path.
        /// </summary>
        public const string DataPrefix = @"\DATA\";
        public const string OrderPrefix = @"\ORDER\";
        public const string AddendumPrefix = @"\ADDENDUM\";
        /// <summary>
        /// FullTagAddenumPath swaps OrderPrefix for this string on order paths, so this exact
        /// spelling is what appears in the produced path.
        /// </summary>
        public const string OrderAddendumPrefix = @"\ORDERADDEDNUM\";
        /// <summary>
        /// A replicated subject or page group may end in this token instead of a number.
        /// IdentifyGroup accepts it and leaves the iteration at InvalidIteration.
        /// </summary>
        public const string ReplicatedCountToken = @"%REP_COUNT%";

		// Following are form and group names that we look for to determine group types and indexes.
		// These are not formal definitions, we just use these to determine type.
		public const string SubjectGroup = "SUBJECT";
		/// <summary>
		/// IdentifyGroup finds these names by containment, not by exact match, so SUBJECT# is
		/// tested before SUBJECT; otherwise SUBJECT#2 would be taken as the plain subject group.
		/// Names ending in # or _ are followed by an iteration number, for example COMP_SALES_3
		/// gives group iteration 3.
		/// </summary>
		public const string SubjectReplicatedGroup = "SUBJECT#";
        public const string ImageReplicatedGroup = "IMAGE#";
        public const string PageReplicatedGroup = "PAGE#";
		public const string ComparableSalesGroup = "COMP_SALES_";
		public const string SalesComparableGroup = "SALES_COMP_";
		public const string ComparableRentalGroup = "COMP_RENT_";
		public const string ComparableLandGroup = "COMP_LAND_";
		public const string ComparableListingGroup = "COMP_LIST_";
        /// <summary>
        /// These exact names are checked before the numbered COMP_LIST_ and COMP_SALES_ handling,
        /// because they contain those prefixes but carry no number.
        /// </summary>
        public const string CompListPathGroup = "COMP_LIST_PATH";
        public const string CompSalesPathGroup = "COMP_SALES_PATH";
        
		public const string RoomGroup = "ROOM_";
		public const string OptionsGroup = "OPTIONS";
        public const string AddendumGroup = "ADDENDUM";
        public const string OrderGroup = "ORDER";
        public const string CompanyInfoGroup = "COMPANYINFO";

		/// <summary>
		/// Marks an iteration that does not apply or was not given; a group or form that is not
		/// replicated reports this value.
		/// </summary>
		public const int InvalidIteration = -1;

		/// <summary>
		/// Null or empty means the tag conforms. When set, it holds the argument to Parse unchanged
		/// in case and whitespace, and FullTagDataPath returns it as is.
		/// </summary>
		private string _nonConformingTag;
		/// <summary>
		/// IdentifyGroup sets this for subject and image replicated groups, whose number belongs to
		/// the form. BuildGroupPart writes it back into those group names.
		/// </summary>
		private int _formIteration = InvalidIteration;
		private string _groupName = String.Empty;
		private FormGroup _groupType = FormGroup.Unknown;
		/// <summary>
		/// Holds the iteration parsed from numbered comparable, room and page groups;
		/// BuildGroupPart appends it to those prefixes.
		/// </summary>
		private int _groupIteration = InvalidIteration;

		# region Constructors

		/// <summary>
		/// Construct an empty new object.
		/// </summary>
		public TagNameDescriptor()
		{
			// Starting with empty strings lets HasForm and HasTagName read Length without a null
			// check.
			FormName = String.Empty;
			TagName = String.Empty;
		}

		/// <summary>
		/// Construct an object for the supplied full tagname (ie \Data\form\group\tag).
		/// </summary>
		public TagNameDescriptor(string tagName) : this()
		{
			// Throws for a null or empty name, so a descriptor built this way always holds a
			// parsed state.
			Parse(tagName);
		}

		#endregion

		#region Description Attributes group

		/// <summary>
		/// Was the object created from a non-conforming tag.  A non-conforming tag
		/// is one that is abs pathed (begins w/ '\') and isn't an Order or Data tag.
		/// </summary>
		[Category("General"),
		Description("Was the object created from a non-conforming tag.  A non-conforming tag is one that is abs pathed (begins w/ '\'') and isn't an Order or Data tag.")]
		public bool IsNonConformingTag
		{
			// An empty string counts as conforming too, so a descriptor that was never parsed
			// reports false.
			get { return !string.IsNullOrEmpty( _nonConformingTag ); }
		}

		/// <summary>
		/// The full tag data path.  Can be used to read/write directly inside a RapidFile.
		/// </summary>
		[Category("General"),
		Description("The full tag data path.  Can be used to read/write directly inside a RapidFile.")]
		public string FullTagDataPath
		{
			get
			{
				// A non-conforming path is returned exactly as it was passed to Parse. The form,
				// group and tag parts are empty for such a tag and are not used.
				if ( this.IsNonConformingTag )
				{
					return _nonConformingTag;
				}
				else
				{
					// The path is rebuilt from the parts on each read rather than stored, so
					// changing FormName, TagName, GroupType or GroupIteration changes the result.
					// For example, after parsing \Data\Form\Comp_Sales_2\Price and setting
					// GroupIteration to 5, this returns \DATA\FORM\COMP_SALES_5\PRICE.
					string nameOut = String.Empty;
					string formPart = BuildFormPart();
					string groupPart = BuildGroupPart();
					// Order tags get only a backslash because their FormName is ORDER, which
					// supplies the rest of the prefix. \ORDER\X parses to FormName ORDER and
					// TagName X, and rebuilds to \ORDER\X.
					if (this._groupType == FormGroup.Order)
						nameOut += @"\";
					else
						nameOut += DataPrefix;
					// Empty form and group parts are skipped, so a tag that has only a tag name
					// yields \DATA\ followed by that name.
					if (!String.IsNullOrEmpty(formPart))
						nameOut += String.Format("{0}\\", formPart);
					if (!String.IsNullOrEmpty(groupPart))
						nameOut += String.Format("{0}\\", groupPart);
					if (!String.IsNullOrEmpty(TagName))
						nameOut += TagName;
					// Placeholder substitution runs only when ConfigIniEntry is set and the built
					// path contains an @ character.
					if (!string.IsNullOrEmpty(ConfigIniEntry) && nameOut.Contains("@"))
						nameOut = HandleConfigIniReplaceables(nameOut);
					return nameOut;
				}
			}
		}

        [Category("General"),
        Description("The full tag addendum path.  Can be used to read/write directly inside a RapidFile.")]
        public string FullTagAddenumPath
        {
            get
            {
                if (this.IsNonConformingTag)
                {
                    // Non-conforming tags have no addendum counterpart, so they give an empty
                    // string.
                    return string.Empty;
                }
                else
                {
                    // The addendum path is the data path with its prefix swapped, so
                    // \DATA\FORM\TAG becomes \ADDENDUM\FORM\TAG. Order paths take
                    // OrderAddendumPrefix instead.
                    if (IsOrderTag(this.FullTagDataPath))
                        return this.FullTagDataPath.Replace(TagNameDescriptor.OrderPrefix, TagNameDescriptor.OrderAddendumPrefix);
                    else
                        return this.FullTagDataPath.Replace(TagNameDescriptor.DataPrefix, TagNameDescriptor.AddendumPrefix);
                }
            }
        }

		[Category("General")]
        [DefaultValue(true)]
		public bool HasForm
		{
			get { return 0 != FormName.Length; }
		}

		[Category("General")]
        [DefaultValue(true)]
		public bool HasGroup
		{
			// Reads the stored group name, not the rebuilt group part, so form-level and order
			// tags report false.
			get { return 0 != _groupName.Length; }
		}
		
		[Category("General")]
        [DefaultValue(true)]
		public bool HasTagName
		{
			get { return 0 != TagName.Length; }
		}

		[Category("Form Information"),
		RefreshProperties(RefreshProperties.All)]
		public string FormName
		{
			get;
			set;
		}

		[Category("Form Information"),
		DefaultValue(InvalidIteration),
		Description("Indicate the iteration of this form, if it's replicated, -1 if it's not."),
		RefreshProperties(RefreshProperties.All)]
		public int FormIteration
		{
			get { return this._formIteration; }
			// Setting this does not change the group name. It appears in the path only for subject
			// and image replicated groups, whose group part is built from the form iteration.
			set { _formIteration = value; }
		}

		[Category("Group Information"),
		RefreshProperties(RefreshProperties.All)]
		public string GroupName
		{
			get { return _groupName; }
			set
			{
				_groupName = value;
				// Assigning a name derives the type and both iterations again from that name. A
				// null or empty name gives FormLevelGroup. A numbered name with a non-numeric
				// suffix, such as COMP_LAND_X, makes IdentifyGroup throw.
				IdentifyGroup(_groupName, out _groupType, out _groupIteration, out _formIteration);
			}
		}

		[Category("Group Information"),
		RefreshProperties(RefreshProperties.All)]
		public FormGroup GroupType
		{
			get { return _groupType; }
			set
			{
				_groupType = value;
				// The stored name is rebuilt from the new type and the current iterations. For
				// UserGroup and the @-prefixed type the existing name is kept; for form-level,
				// order and unknown types it becomes empty.
				_groupName = BuildGroupPart();
			}
		}

		[Category("Group Information"),
		DefaultValue(InvalidIteration),
		Description("Indicate the iteration of this group, if it's replicated, -1 if it's not."),
		RefreshProperties(RefreshProperties.All)]
		public int GroupIteration
		{
			get { return _groupIteration; }
			set
			{
				// A known type accepts an iteration only if FormGroupTypeSupportsIteration allows
				// it, and Unknown is accepted as well. The stored group name is not rebuilt here,
				// but FullTagDataPath picks up the new value.
				if (_groupType != FormGroup.Unknown && !FormGroupTypeSupportsIteration(_groupType))
				{
					throw new TagNameDescriptorException();
				}
				_groupIteration = value;
			}
		}

		[Category("Tag Information"),
		RefreshProperties(RefreshProperties.All)]
		public string TagName
		{
			get;
			set;
		}

        public string ConfigIniEntry {get; set;}

		# endregion

		#region Other public methods

		/// <summary>
		/// Set up the object state for the supplied full tag name.
		/// </summary>
		/// <param name="tagName">A full tag name in the form out of NORLETEC.Framework.TagNameDescriptor.TagName.  Such as \Data\Form\Group_1\Tag or '\Rapidfile\Tag</param>
		public void Parse(string tagName)
		{
			if (tagName == null)
				throw new ArgumentNullException("tagName");
			if (tagName.Length == 0)
				throw new ArgumentException("supplied tag name is empty.");

            string tagSource = tagName;

			// The fields are written directly, so the GroupName setter's IdentifyGroup call is
			// skipped; the type is worked out once, at the end of parsing.
			FormName = String.Empty;
			_groupName = String.Empty;
			TagName = String.Empty;
			_nonConformingTag = null;
			_groupType = FormGroup.Unknown;
			_groupIteration = InvalidIteration;

            // Normalize tag name to uppercase and remove any leading or trailing whitespace.
            tagSource = tagSource.ToUpper().Trim();

            // Determine if this is a non-conforming tag, ie one that doesn't begin
            // with the \DATA\ prefix and which begins with a a backslash.
            if ('\\' == tagName[0] && !TagNameDescriptor.IsOrderTag(tagName) && !TagNameDescriptor.IsDataTag(tagName))
            {
                // The first-character test uses the raw argument, and the original string is
                // stored rather than the upper-cased copy. As a result, \Other\Tag stays
                // non-conforming and keeps its case.
                _nonConformingTag = tagName;
            }
			else
			{
                // Remove leading \DATA\ prefix, if any.
                if (!TagNameDescriptor.IsOrderTag(tagSource) && tagSource.Length >= TagNameDescriptor.DataPrefix.Length && tagSource.IndexOf(TagNameDescriptor.DataPrefix) == 0)
                {
                    // Order paths keep their prefix here so that ORDER becomes the form name
                    // below. At this point \Data\Form\Tag has become FORM\TAG.
                    tagSource = tagSource.Substring(TagNameDescriptor.DataPrefix.Length);
                }

                // Remove any leading backslashes.
                tagSource = tagSource.TrimStart(new char[] { '\\' });
                
                // Input made only of the prefix or only of whitespace, such as \DATA\, ends up
                // empty here and is rejected.
                if (tagSource.Length == 0)
                {
                    throw new TagNameDescriptorException("tag name is empty.");
                }

				// Only the first two backslashes split the path. With none, the whole text is the
				// tag name; with one, it is form and tag; anything after the second stays in
				// TagName, so F\G\T\U gives the tag name T\U.
				int index = tagSource.IndexOf('\\');
				if (-1 == index)
				{
					TagName = tagSource;
				}
				else
				{
					FormName = tagSource.Substring(0, index);
                    tagSource = tagSource.Substring(index + 1);
                    index = tagSource.IndexOf('\\');
					if (-1 == index)
					{
						_groupName = String.Empty;
						TagName = tagSource;
					}
					else
					{
                        _groupName = tagSource.Substring(0, index);
                        TagName = tagSource.Substring(index + 1);
					}
				}

                // Special case, this will be the form name.
                if (0 == String.Compare(FormName, OrderGroup))
                {
                    // An ORDER form name marks an order tag whatever the group segment is.
                    // IdentifyGroup is not called, so the group iteration stays at
                    // InvalidIteration.
                    _groupType = FormGroup.Order;
                }
                else
                {
                    // An empty group name, as in FORM\TAG, comes back as FormLevelGroup.
                    IdentifyGroup(_groupName, out _groupType, out _groupIteration, out _formIteration);
                }

			}
		}

        /// <summary>
        /// Attempt to identify the group given a group name.
        /// </summary>
        public static void IdentifyGroup(string group, out FormGroup groupOut, out int groupIterationOut, out int formIterationOut)
        {
            // All outputs get defaults first, so any branch that sets only the type leaves both
            // iterations at InvalidIteration.
            groupOut = FormGroup.Unknown;
            groupIterationOut = InvalidIteration;
            formIterationOut = InvalidIteration;

            // Handle simple case, we're merely referring to the "virtual" form level group.
            if (String.IsNullOrEmpty(group))
            {
                groupOut = FormGroup.FormLevelGroup;
                return;
            }

            // The branches test by containment in a fixed order and the first match wins, so a
            // name holding several markers takes the earliest one. A name that matches none of
            // them becomes UserGroup.
            string normalizedGroupName = group.ToUpper();

			// Handle Subject Replicated group
            if (-1 != normalizedGroupName.IndexOf(SubjectReplicatedGroup))
			{
				groupOut = FormGroup.SubjectReplicatedGroup;
				// The suffix after the marker must be the count token or an integer. SUBJECT#2
				// gives form iteration 2, SUBJECT#%REP_COUNT% leaves it at -1, and SUBJECT#A
				// throws.
				if (0 != String.Compare(TagNameDescriptor.ReplicatedCountToken, normalizedGroupName.Substring(SubjectReplicatedGroup.Length), true)
					&& !int.TryParse(normalizedGroupName.Substring(SubjectReplicatedGroup.Length), out formIterationOut))
				{
					throw new TagNameDescriptorException();
				}
			}
            else if (-1 != normalizedGroupName.IndexOf(TagNameDescriptor.ImageReplicatedGroup))
            {
                groupOut = FormGroup.ImageReplicatedGroup;
                // Image groups take no count token. The suffix must parse, and the number goes to
                // the form iteration.
                if (!int.TryParse(normalizedGroupName.Substring(TagNameDescriptor.ImageReplicatedGroup.Length), out formIterationOut))
                {
                    throw new TagNameDescriptorException();
                }
            }
            else if (-1 != normalizedGroupName.IndexOf(TagNameDescriptor.PageReplicatedGroup))
            {
                groupOut = FormGroup.PageGroup;
                // Page groups accept the token as subject groups do, but the number is a group
                // iteration: PAGE#3 gives group iteration 3.
                if (0 != String.Compare(TagNameDescriptor.ReplicatedCountToken, normalizedGroupName.Substring(TagNameDescriptor.PageReplicatedGroup.Length), true)
                    && !int.TryParse(normalizedGroupName.Substring(TagNameDescriptor.PageReplicatedGroup.Length), out groupIterationOut))
                {
                    throw new TagNameDescriptorException();
                }
            }
			// Handle Subject group
			else if (-1 != normalizedGroupName.IndexOf(SubjectGroup))
			{
				groupOut = FormGroup.SubjectGroup;
			}
			// Handle COMP SALES or SALES COMP (synonymous)
			else if (-1 != normalizedGroupName.IndexOf(ComparableSalesGroup))
			{
                // COMP_SALES_PATH contains the COMP_SALES_ prefix, so it is separated out here
                // before a numeric suffix is required.
                if (normalizedGroupName.Equals(CompSalesPathGroup, StringComparison.CurrentCultureIgnoreCase))
                {
                    groupOut = FormGroup.ComparableSalesPathGroup;
                }
                else
                {
                    groupOut = FormGroup.ComparableSalesGroup;
                    if (!int.TryParse(normalizedGroupName.Substring(ComparableSalesGroup.Length), out groupIterationOut))
                    {
                        throw new TagNameDescriptorException();
                    }
                }
			}
			else if (-1 != normalizedGroupName.IndexOf(SalesComparableGroup))
			{
				// SALES_COMP_n maps to the same type as COMP_SALES_n, and BuildGroupPart writes it
				// back as COMP_SALES_n.
				groupOut = FormGroup.ComparableSalesGroup;
				if (!int.TryParse(normalizedGroupName.Substring(SalesComparableGroup.Length), out groupIterationOut))
				{
					throw new TagNameDescriptorException();
				}
			}
			// Handle Comp Rental
			else if (-1 != normalizedGroupName.IndexOf(ComparableRentalGroup))
			{
				groupOut = FormGroup.ComparableRentalGroup;
				if (!int.TryParse(normalizedGroupName.Substring(ComparableRentalGroup.Length), out groupIterationOut))
				{
					throw new TagNameDescriptorException();
				}
			}
			// Handle Comp Land
			else if (-1 != normalizedGroupName.IndexOf(ComparableLandGroup))
			{
				groupOut = FormGroup.ComparableLandGroup;
				if (!int.TryParse(normalizedGroupName.Substring(ComparableLandGroup.Length), out groupIterationOut))
				{
					throw new TagNameDescriptorException();
				}
			}
			// Hanle Comp Listings
			else if (-1 != normalizedGroupName.IndexOf(ComparableListingGroup))
			{
                // This is the same split as for sales: the exact path name is kept apart from the
                // numbered listing groups.
                if (normalizedGroupName.Equals(CompListPathGroup, StringComparison.CurrentCultureIgnoreCase))
                {
                    groupOut = FormGroup.ComparableListingPathGroup;
                }
                else
                {
                    groupOut = FormGroup.ComparableListingGroup;
                    if (!int.TryParse(normalizedGroupName.Substring(ComparableListingGroup.Length), out groupIterationOut))
                    {
                        throw new TagNameDescriptorException();
                    }
                }
			}
			// Hanle Rooms
			else if (-1 != normalizedGroupName.IndexOf(RoomGroup))
			{
				groupOut = FormGroup.RoomGroup;
				// ROOM_4 gives group iteration 4. A name containing ROOM_ without a numeric suffix
				// throws.
				if (!int.TryParse(normalizedGroupName.Substring(RoomGroup.Length), out groupIterationOut))
				{
					throw new TagNameDescriptorException();
				}
			}
			// Handle Options
			else if (-1 != normalizedGroupName.IndexOf(OptionsGroup))
			{
                groupOut = FormGroup.OptionsGroup;
			}
			// Handle Addendum
			else if (-1 != normalizedGroupName.IndexOf(AddendumGroup))
			{
                groupOut = FormGroup.AddendumGroup;
			}
            // Handle virtual RapidFile tags (@myrapidfiletag)
            else if ('@' == normalizedGroupName[0])
            {
                // The empty check above ensures the name has a first character to read.
                // BuildGroupPart echoes names of this type back unchanged.
                groupOut = FormGroup.RapidFile;
            }
            // Handle COMPANYINFO
            else if (-1 != normalizedGroupName.IndexOf(CompanyInfoGroup))
            {
                groupOut = FormGroup.CompanyInfoGroup;
            }

            // Not one of the identifies groups, assume it's UserGroup<blah>.
            else
            {
                // Any unrecognised name keeps its own text, because BuildGroupPart returns the
                // stored name for this type.
                groupOut = FormGroup.UserGroup;
            }
        }

        /// <summary>
        /// Ask if a form group supports iteration or not.
        /// </summary>
        public static bool FormGroupTypeSupportsIteration(FormGroup group)
        {
            // Decides whether the GroupIteration setter accepts a value once the group type is
            // known.
            if (group == FormGroup.ComparableSalesGroup ||
                group == FormGroup.ComparableRentalGroup ||
                group == FormGroup.ComparableLandGroup ||
                group == FormGroup.ComparableListingGroup ||
                group == FormGroup.SubjectReplicatedGroup ||
                group == FormGroup.ImageReplicatedGroup ||
                group == FormGroup.RapidFile ||
                group == FormGroup.PageGroup)
            {
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Ask if a specified tag name is for an order tag.
        /// </summary>
        /// <param name="tag">The full tag name to test.</param>
        /// <returns>True if it's an order tag, false if not.</returns>
        public static bool IsOrderTag(string tag)
        {
            // Normalize tag name to uppercase.
            tag = tag.ToUpper();

            // The length test guards the prefix check, and IndexOf must find the prefix at
            // position 0, so \DATA\ORDER\X is not an order tag.
            if (tag.Length >= TagNameDescriptor.OrderPrefix.Length && tag.IndexOf(TagNameDescriptor.OrderPrefix) == 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Remove the Data prefix from a tag given a full tag name, if present.
        /// </summary>
        /// <param name="tag">The tag to strip the prefix from.</param>
        /// <returns>The stripped version of the tag.</returns>
        public static string StripDataPrefix(string tag)
        {
            string tagOut = tag;
            // Unlike IsDataTag, this compares case-insensitively without upper-casing the input,
            // so the remainder keeps its case: \data\Form\Tag returns Form\Tag. A tag without the
            // prefix is returned unchanged.
            if (tagOut.Length >= TagNameDescriptor.DataPrefix.Length
                && 0 == String.Compare(tagOut.Substring(0, TagNameDescriptor.DataPrefix.Length), TagNameDescriptor.DataPrefix, true))
            {
                tagOut = tagOut.Substring(TagNameDescriptor.DataPrefix.Length);
            }
            return tagOut;
        }

        /// <summary>
        /// Ask if the supplied tag string is a \DATA tag.
        /// </summary>
        /// <param name="tag">The tag string to inspect, presumed to be in all uppercase.</param>
        /// <returns>True if the tag is a \DATA tag or false if not.</returns>
        public static bool IsDataTag(string tag)
        {
            // Normalize tag name to uppercase.
            tag = tag.ToUpper();

            // Determine if the tag begins with the \DATA prefix, case insensitive.
            if (tag.Length >= TagNameDescriptor.DataPrefix.Length && tag.IndexOf(TagNameDescriptor.DataPrefix) == 0)
            {
                return true;
            }
            return false;
        }

		#endregion

		#region Helper methods


        private string BuildGroupPart()
        {
            // Uses the descriptor's current type and both iterations, so FullTagDataPath and the
            // GroupType setter see the latest values.
            return BuildGroupPart(this._groupType, this._groupIteration, this._formIteration);
        }

        private string BuildGroupPart(FormGroup group, int groupIteration, int formIteration)
		{
			string nameOut = String.Empty;
			// Types without a group segment (form-level, order and unknown) give an empty string,
			// which FullTagDataPath skips. Subject and image replicated groups take the form
			// iteration and the others take the group iteration, so ComparableSalesGroup with
			// group iteration 3 gives COMP_SALES_3.
			switch (group)
			{
                case FormGroup.FormLevelGroup:
                    {
                        nameOut = string.Empty;
                        break;
                    }
                case FormGroup.SubjectGroup:
                    {
                        nameOut = SubjectGroup;
                        break;
                    }
                case FormGroup.ComparableSalesGroup:
                    {
                        nameOut = String.Format("{0}{1}", ComparableSalesGroup, groupIteration);
                        break;
                    }
                case FormGroup.ComparableRentalGroup:
                    {
                        nameOut = String.Format("{0}{1}", ComparableRentalGroup, groupIteration);
                        break;
                    }
                case FormGroup.ComparableLandGroup:
                    {
                        nameOut = String.Format("{0}{1}", ComparableLandGroup, groupIteration);
                        break;
                    }
                case FormGroup.ComparableListingGroup:
                    {
                        nameOut = String.Format("{0}{1}", ComparableListingGroup, groupIteration);
                        break;
                    }
                case FormGroup.OptionsGroup:
                    {
                        nameOut = OptionsGroup;
                        break;
                    }
                case FormGroup.Order:
                    {
                        nameOut = string.Empty;
                        break;
                    }
                case FormGroup.RapidFile:
                    {
                        nameOut = this._groupName;
                        break;
                    }
                case FormGroup.SubjectReplicatedGroup:
                    {
                        nameOut = String.Format("{0}{1}", SubjectReplicatedGroup, formIteration);
                        break;
                    }
                case FormGroup.ImageReplicatedGroup:
                    {
                        nameOut = String.Format("{0}{1}", ImageReplicatedGroup, formIteration);
                        break;
                    }
                case FormGroup.PageGroup:
                    {
                        nameOut = String.Format("{0}{1}", PageReplicatedGroup, groupIteration);
                        break;
                    }
                case FormGroup.Unknown:
                    {
                        nameOut = string.Empty;
                        break;
                    }
                case FormGroup.UserGroup:
                    {
                        nameOut = this._groupName;
                        break;
                    }
                case FormGroup.ComparableListingPathGroup:
                    {
                        nameOut = CompListPathGroup;
                        break;
                    }
                case FormGroup.ComparableSalesPathGroup:
                    {
                        nameOut = CompSalesPathGroup;
                        break;
                    }
                case FormGroup.RoomGroup:
                    {
                        nameOut = String.Format("{0}{1}", RoomGroup, groupIteration);
                        break;
                    }
                case FormGroup.AddendumGroup:
                    {
                        nameOut = AddendumGroup;
                        break;
                    }
                case FormGroup.CompanyInfoGroup:
                    {
                        nameOut = CompanyInfoGroup;
                        break;
                    }
				default:
					{
                        // Any FormGroup value not listed above reaches this case and throws.
                        throw new TagNameDescriptorException("Unhandled group part.");
					}
			}

			return nameOut;
		}

        private string BuildFormPart()
		{
			// The form segment is the stored FormName as is.
			return this.FormName;
		}

        private string HandleConfigIniReplaceables(string currentTagPath)
        {
            // Entries are indexed from zero in split order and are not trimmed. With
            // ConfigIniEntry A,B,C the path \DATA\F\@1_X becomes \DATA\F\B_X.
            string[] entries = ConfigIniEntry.Split(',');
            // One or two digits after @ form the ordinal, so @12 refers to entry 12, not to entry
            // 1 followed by a 2.
            Regex replaceableRegex = new Regex(@"@[0-9]{1,2}");
            foreach (Match m in replaceableRegex.Matches(currentTagPath))
            {
                int ordinal = -1;
                if (int.TryParse(m.Value.Substring(1), out ordinal))
                {
                    // An ordinal past the last entry throws InvalidOperationException, whose
                    // message names the config entry and the ordinal.
                    if (ordinal < 0 || ordinal >= entries.Length)
                        throw new System.InvalidOperationException(string.Format("Invalid ordinal in tag replaceable. config entry='{0}', ordinal='{1}'", ConfigIniEntry, ordinal));
                    // Replace swaps every occurrence of the matched text in the path, not only the
                    // position where it matched.
                    currentTagPath = currentTagPath.Replace(m.Value, entries[ordinal]); 
                }
            }
            return currentTagPath;
        }

		#endregion
	}
}
