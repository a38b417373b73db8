/*
 * Only two underlying values exist, 0 and 1, and every other member is an alias of one of them.
 */
namespace LoadCalc
{
	public enum CheckType
	{
		NotApproved = 0,
		Warning = 1,
		CheckReorient = NotApproved,
		CheckReorientWarning = Warning,
		ErrorCheck = NotApproved,
		WarningCheck = Warning,
		Max = NotApproved,
		Ok = Warning
	}
}
