/*
 * Defines one robot model for the RobotCalc base class by having the constructor fill the
 * inherited RbtDa record and the _rbInfo label with fixed values; nothing is calculated here.
 */
using RobotCalc;

namespace SELVATEC
{
	public class SELVATEC6700_LeanID_220_300_Robot : RobotCalc.RobotCalc
	{
		public SELVATEC6700_LeanID_220_300_Robot()
		{
			_rbInfo = "SELVATEC 6700 -220/3.00 LeanID";
			RbtDa.L_tilthus = 0.38;
			RbtDa.T5a_stat = 1716.323;
			RbtDa.T6b_stat = 709.517;
			RbtDa.T6c_stat = 807.801;
			RbtDa.Acc5a = 6.0;
			RbtDa.Acc6b = 6.0;
			RbtDa.Acc6c = 8.0;
			RbtDa.phi5 = 45.0;
			RbtDa.J0_xy = 25.0;
			RbtDa.J0_z = 25.0;
			RbtDa.T5a_acc = 2250.863;
			RbtDa.T6b_acc = 803.328;
			RbtDa.T6c_acc = 1033.255;
			RbtDa.phi3 = 12.0;
			RbtDa.L3 = 1.472123;
			RbtDa.T3_arm = 2108.1262;
			RbtDa.T3_arm_limit = 0.0;
			RbtDa.T3_max = 6911.515;
			RbtDa.L_uarm = 1.145;
			RbtDa.phi2a = 34.0;
			RbtDa.T2a_damp = -4298.8;
			RbtDa.T2a_arm = 5443.5104;
			RbtDa.T2a_arm_limit = 0.0;
			RbtDa.T2a_max = 7511.168;
			RbtDa.phi2b = -65.0;
			RbtDa.T2b_damp = 7712.3;
			RbtDa.T2b_arm = -3326.1073;
			RbtDa.T2b_arm_limit = 0.0;
			RbtDa.T2b_max = 6989.194;
			// Copies the current T2a_max value (7511.168), so a later edit to T2a_max above must
			// be repeated here only if the link is dropped; the order keeps them equal.
			RbtDa.T2_max = RbtDa.T2a_max;
			RbtDa.J5_max = 325.0;
			RbtDa.J6_max = 225.0;
			RbtDa.THW_max = 250.0;
			RbtDa.THW_min = 40.0;
			RbtDa.wrist_THW_max_0 = 0.0;
			RbtDa.wrist_THW_max_5 = 0.0;
			RbtDa.wrist_THW_max_20 = 0.0;
			RbtDa.wrist_phi_min = 0.017453;
			RbtDa.wrist_Mmax_tilt = 284.0;
			// The wrist torque values repeat T6b_stat and T5a_stat as separate literals, so
			// editing one does not update the other.
			RbtDa.wrist_T6_tilt = 709.517;
			RbtDa.wrist_T5_tilt = 1716.323;
			RbtDa.wrist_T3_tilt = 4803.389;
			RbtDa.wrist_T2a_tilt = 6366.458;
			RbtDa.wrist_T2b_tilt = 2603.002;
			RbtDa.wrist_Mcent_max = 1544.691;
			// These repeat T5a_acc and T6b_acc as literals and must be kept in step by hand.
			RbtDa.wrist_Tacc5_tilt = 2250.863;
			RbtDa.wrist_Tacc6_tilt = 803.328;
			RbtDa.wrist_reach = 3.0;
			RbtDa.wrist_hast_ax1 = 100.0;
			RbtDa.wrist_hast_procent = 1.0;
			RbtDa.wrist_Jlimit_5 = 360.0;
			RbtDa.wrist_Jlimit_6 = 320.0;
			RbtDa.wrist_acc5_tilt = 1.22;
			RbtDa.wrist_acc6_tilt = 2.0;
			// Repeats phi2a and phi2b as literals.
			RbtDa.wrist_phi2a = 34.0;
			RbtDa.wrist_phi2b = -65.0;
			RbtDa.wrist_L3_2b = 1.474365;
			RbtDa.T4_stat = 1738.678;
			RbtDa.Lof_oarm = 0.2;
		}
	}
}
