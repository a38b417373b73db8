/*
 * Builds one robot model on the RobotCalc base class: the constructor fills the _rbInfo label and
 * the RbtDa fields with fixed numbers. No values are computed or checked here, so every instance
 * gets the same data set.
 */
namespace SELVATEC
{
	#region '  SELVATEC6700_245_300_Robot - Robotdefinitioner for SELVATEC 6700-245/300  '

	public class SELVATEC6700_245_300_Robot : RobotCalc.RobotCalc
	{
		/// <summary>
		/// Any field of RbtDa not assigned below keeps whatever value it held before this runs.
		/// </summary>
		public SELVATEC6700_245_300_Robot()
		{
			_rbInfo = "SELVATEC 6700 -245/3.00";
			RbtDa.L_tilthus =  0.22;
			RbtDa.T5a_stat = 1692.908;
			RbtDa.T6b_stat = 718.395;
			RbtDa.T6c_stat = 814.754;
			RbtDa.Acc5a = 6.0;
			RbtDa.Acc6b = 6.0;
			RbtDa.Acc6c = 8.0;
			RbtDa.phi5 = 45.0;
			RbtDa.J0_xy = 25.0;
			RbtDa.J0_z = 25.0;
			RbtDa.T5a_acc = 2182.028;
			RbtDa.T6b_acc = 808.339;
			RbtDa.T6c_acc = 1033.983;
			RbtDa.phi3 = 13.0;
			RbtDa.L3 = 1.470006;
			RbtDa.T3_arm = 1854.8542;
			RbtDa.T3_arm_limit = 0.0;
            RbtDa.T3_max = 6873.042;
			RbtDa.L_uarm = 1.145;
			RbtDa.phi2a = 39.0;
			RbtDa.T2a_damp = -4922.5;
			RbtDa.T2a_arm = 5503.2746;
			RbtDa.T2a_arm_limit = 0.0;
			RbtDa.T2a_max = 7684.262;
			RbtDa.phi2b = -65.0;
			RbtDa.T2b_damp = 7712.3;
			RbtDa.T2b_arm = -3433.048;
			RbtDa.T2b_arm_limit = 0.0;
			RbtDa.T2b_max = 6888.823;
			// This is the larger of T2a_max (7684.262) and T2b_max (6888.823).
			RbtDa.T2_max = 7684.262;
			RbtDa.J5_max = 325.0;
			RbtDa.J6_max = 225.0;
			RbtDa.THW_max = 275.0;
			RbtDa.THW_min = 40.0;
			RbtDa.wrist_THW_max_0 = 0.0;
			RbtDa.wrist_THW_max_5 = 0.0;
			RbtDa.wrist_THW_max_20 = 0.0;
			RbtDa.wrist_phi_min = 0.017453;
			RbtDa.wrist_Mmax_tilt = 315.0;
			// The wrist tilt values below repeat earlier figures: T6 matches T6b_stat, T5 matches
			// T5a_stat, Tacc5 matches T5a_acc and Tacc6 matches T6b_acc.
			RbtDa.wrist_T6_tilt = 718.395;
			RbtDa.wrist_T5_tilt = 1692.908;
			RbtDa.wrist_T3_tilt = 5018.188;
			RbtDa.wrist_T2a_tilt = 7103.487;
			RbtDa.wrist_T2b_tilt = 2609.571;
			RbtDa.wrist_Mcent_max = 1438.972;
			RbtDa.wrist_Tacc5_tilt = 2182.028;
			RbtDa.wrist_Tacc6_tilt = 808.339;
			RbtDa.wrist_reach = 3.0;
			RbtDa.wrist_hast_ax1 = 100.0;
			RbtDa.wrist_hast_procent = 1.0;
			RbtDa.wrist_Jlimit_5 = 360.0;
			RbtDa.wrist_Jlimit_6 = 320.0;
			RbtDa.wrist_acc5_tilt = 1.22;
			RbtDa.wrist_acc6_tilt = 2.0;
			// These repeat phi2a and phi2b.
			RbtDa.wrist_phi2a = 39.0;
			RbtDa.wrist_phi2b = -65.0;
			RbtDa.wrist_L3_2b = 1.474365;
			// This matches T5a_stat.
			RbtDa.T4_stat = 1692.908;
			RbtDa.Lof_oarm = 0.2;
		}
	}

	#endregion
}
