namespace NORLETEC.Framework
{
	/// <summary>
	/// The kind of group a tag or subsection belongs to; (FormGroup)(-1) means unset.
	/// </summary>
	public enum FormGroup
	{
		Unknown = 0,
		FormLevelGroup,
		SubjectGroup,
		SubjectReplicatedGroup,
		ImageReplicatedGroup,
		PageGroup,
		ComparableSalesGroup,
		ComparableRentalGroup,
		ComparableLandGroup,
		ComparableListingGroup,
		ComparableSalesPathGroup,
		ComparableListingPathGroup,
		RoomGroup,
		OptionsGroup,
		AddendumGroup,
		RapidFile,
		CompanyInfoGroup,
		UserGroup,
		Order,
	}
}
