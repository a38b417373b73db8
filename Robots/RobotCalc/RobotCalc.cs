namespace RobotCalc
{
	/// <summary>
	/// The serial robot engine (RobotCalcPST) under the name that most robot models derive from.
	/// It is kept in its own assembly, referenced only by those models, so that the namespace
	/// RobotCalc does not hide RobotCalcPST.RobotCalc or RobotCalcPZ.RobotCalc from the others.
	/// </summary>
	public abstract class RobotCalc : RobotCalcPST.RobotCalc
	{
	}
}
