namespace RobotCalcPZ
{
	/// <summary>
	/// Fixed data of one palletizer model, set by the robot class and read by CalculateRobot.
	/// </summary>
	public class RobotData
	{
		public string Name;
		public double phi3, L3, L_uarm, reach, THW_max, THW_min;
		public double T6_stat, T6_acc, T6_bend, Acc6, J0_z, J6_max, Jmax_ax1;
		public double T1_stat, T1_Estop, T2_max, T3_arm, T3_max, maxSpeed_ax1, maxSpeed_ax6;
		public double Lvxl6, Lx_balance, Lz_balance, F0_balance, L0_balance, Kspring_balance;
		public double Cog_x_lowerarm, Cog_z_lowerarm, Mass_lowerarm, Mass_upperarm, Min_angle_ax2, Max_angle_ax2;
		public double k_centr, k_acc;
	}
}
