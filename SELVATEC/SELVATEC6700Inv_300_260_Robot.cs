/*
 * Assigns one fixed set of constants to a RobotCalc.RobotCalc subclass: the constructor stores a
 * label in the inherited _rbInfo and sets each listed parameter on the inherited RbtDa.
 */
using RobotInterface;
using RobotCalc;

namespace SELVATEC
{
	public class SELVATEC6700Inv_300_260_Robot : RobotCalc.RobotCalc
	{
		public SELVATEC6700Inv_300_260_Robot()
		{
			_rbInfo = "SELVATEC 6700Inv-300/2.60";
			RbtDa.L_tilthus = 0.22;
			RbtDa.T5a_stat = 1824.974;
			RbtDa.T6b_stat = 752.761;
			RbtDa.T6c_stat = 865.242;
			RbtDa.Acc5a = 6.0;
			RbtDa.Acc6b = 6.0;
			RbtDa.Acc6c = 8.0;
			RbtDa.phi5 = 45.0;
			RbtDa.J0_xy = 25.0;
			RbtDa.J0_z = 25.0;
			RbtDa.T5a_acc = 2182.05;
			RbtDa.T6b_acc = 808.456;
			RbtDa.T6c_acc = 1034.083;
			RbtDa.phi3 = 15.0;
			RbtDa.L3 = 1.222948;
			RbtDa.T3_arm = 1442.0163;
			RbtDa.T3_arm_limit = 0.0;
			RbtDa.T3_max = 6866.482;
			RbtDa.L_uarm = 1.145;
			RbtDa.phi2a = 65.0;
			RbtDa.T2a_damp = -7495.7;
			RbtDa.T2a_arm = 6522.7624;
			RbtDa.T2a_arm_limit = 0.0;
			RbtDa.T2a_max = 7959.876;
			RbtDa.phi2b = -35.0;
			RbtDa.T2b_damp = 6212.0;
			RbtDa.T2b_arm = -1715.3042;
			RbtDa.T2b_arm_limit = 0.0;
			RbtDa.T2b_max = 7799.61;
			// T2_max repeats T2a_max, the larger of T2a_max (7959.876) and T2b_max (7799.61).
			RbtDa.T2_max = 7959.876;
			RbtDa.J5_max = 325.0;
			RbtDa.J6_max = 225.0;
			RbtDa.THW_max = 350.0;
			RbtDa.THW_min = 40.0;
			RbtDa.wrist_THW_max_0 = 0.0;
			RbtDa.wrist_THW_max_5 = 0.0;
			RbtDa.wrist_THW_max_20 = 0.0;
			RbtDa.wrist_phi_min = 0.017453;
			RbtDa.wrist_Mmax_tilt = 390.0;
			// wrist_T6_tilt, wrist_T5_tilt, wrist_Tacc5_tilt and wrist_Tacc6_tilt repeat T6b_stat,
			// T5a_stat, T5a_acc and T6b_acc as separate literals, so editing one value leaves its
			// copy unchanged.
			RbtDa.wrist_T6_tilt = 752.761;
			RbtDa.wrist_T5_tilt = 1824.974;
			RbtDa.wrist_T3_tilt = 5424.465;
			RbtDa.wrist_T2a_tilt = 8932.814;
			RbtDa.wrist_T2b_tilt = 3302.914;
			RbtDa.wrist_Mcent_max = 1551.228;
			RbtDa.wrist_Tacc5_tilt = 2182.05;
			RbtDa.wrist_Tacc6_tilt = 808.456;
			RbtDa.wrist_reach = 2.62;
			RbtDa.wrist_hast_ax1 = 100.0;
			RbtDa.wrist_hast_procent = 1.0;
			RbtDa.wrist_Jlimit_5 = 360.0;
			RbtDa.wrist_Jlimit_6 = 320.0;
			RbtDa.wrist_acc5_tilt = 1.22;
			RbtDa.wrist_acc6_tilt = 2.0;
			// These repeat phi2a and phi2b as literals.
			RbtDa.wrist_phi2a = 65.0;
			RbtDa.wrist_phi2b = -35.0;
			RbtDa.wrist_L3_2b = 1.226413;
			// Same literal as T5a_stat and wrist_T5_tilt.
			RbtDa.T4_stat = 1824.974;
			RbtDa.Lof_oarm = 0.2;
		}
	}
}
