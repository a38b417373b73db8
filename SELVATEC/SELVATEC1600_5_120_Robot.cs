/*
 * Describes one robot model by filling the inherited RbtDa parameter record and the _rbInfo label
 * with fixed literal values. The class adds no methods of its own, and each value is set once in
 * the constructor.
 */
using RobotInterface;
using RobotCalc;

namespace SELVATEC
{
	public class SELVATEC1600_5_120_Robot : RobotCalc.RobotCalc
	{
		/// <summary>
		/// Each assignment stands alone, so the order of these lines carries no meaning here.
		/// </summary>
		public SELVATEC1600_5_120_Robot()
		{
			this._rbInfo = "SELVATEC1600-5/1.2";
			//Robot
			this.RbtDa.L_tilthus = 0.065;
			this.RbtDa.T4_stat = 8.58375;
			this.RbtDa.T5a_stat = 8.58375;
			this.RbtDa.T6b_stat = 4.27;
			this.RbtDa.T6c_stat = 4.91;
			this.RbtDa.Acc5a = 50;
			this.RbtDa.Acc6b = 40;
			this.RbtDa.Acc6c = 40;
			this.RbtDa.phi5 = 45;
			this.RbtDa.J0_xy = 0.000000;
			this.RbtDa.J0_z = 0.000000;
			this.RbtDa.T5a_acc = 14.33000;
			this.RbtDa.T6b_acc = 5.010000;
			this.RbtDa.T6c_acc = 5.950000;
			//Arm...
			this.RbtDa.phi3 = 0.000000;
			this.RbtDa.L3 = 0.60000;
			this.RbtDa.T3_arm = 53.670000;
			this.RbtDa.T3_arm_limit = 0.000000;
			this.RbtDa.T3_max = 116.70000;
			this.RbtDa.L_uarm = 0.70000;
			this.RbtDa.phi2a = 90;
			this.RbtDa.T2a_damp = 0.000000;
			this.RbtDa.T2a_arm = 339.23000;
			this.RbtDa.T2a_arm_limit = 0.000000;
			this.RbtDa.T2a_max = 543.03000;
			this.RbtDa.phi2b = 45;
			this.RbtDa.T2b_damp = 0.000000;
			this.RbtDa.T2b_arm = 254.27000;
			this.RbtDa.T2b_arm_limit = 0.000000;
			this.RbtDa.T2b_max = 416.84000;
			// T2_max holds the same value as T2a_max, which is the larger of the two arm limits
			// set above (543.03 against 416.84).
			this.RbtDa.T2_max = 543.03000;
			//Wrist ...
			this.RbtDa.J5_max = 0.400000;
			this.RbtDa.J6_max = 0.200000;
			//.THW ...
			this.RbtDa.THW_max = 9.00000;
			this.RbtDa.THW_min = 0.100000;
			this.RbtDa.wrist_THW_max_0 = 0.000000;
			this.RbtDa.wrist_THW_max_5 = 0.000000;
			this.RbtDa.wrist_THW_max_20 = 0.000000;
			this.RbtDa.wrist_phi_min = 0.01745;
			this.RbtDa.wrist_Mmax_tilt = 8.000000;
			// wrist_T6_tilt repeats T6b_stat, and wrist_T5_tilt repeats T5a_stat and T4_stat, as
			// separate literals; changing one copy leaves the others as they are.
			this.RbtDa.wrist_T6_tilt = 4.270000;
			this.RbtDa.wrist_T5_tilt = 8.583750;
			this.RbtDa.wrist_T3_tilt = 63.38000;
			this.RbtDa.wrist_T2a_tilt = 210.45000;
			this.RbtDa.wrist_T2b_tilt = 193.72000;
			this.RbtDa.wrist_Mcent_max = 8.58000;
			this.RbtDa.wrist_Tacc5_tilt = 14.32587783;
			this.RbtDa.wrist_Tacc6_tilt = 5.011272123;
			this.RbtDa.wrist_reach = 1.45;
			this.RbtDa.wrist_hast_ax1 = 150.00000;
			this.RbtDa.wrist_hast_procent = 0.9000;
			this.RbtDa.wrist_Jlimit_5 = 0.400000;
			this.RbtDa.wrist_Jlimit_6 = 0.300000;
			this.RbtDa.wrist_acc5_tilt = 5.00000;
			this.RbtDa.wrist_acc6_tilt = 2.0000;
			// These three repeat phi2a, phi2b and L3 as literals instead of reading them, so they
			// stay equal only if edited together.
			this.RbtDa.wrist_phi2a = 90.00000;
			this.RbtDa.wrist_phi2b = 45.00000;
			this.RbtDa.wrist_L3_2b = 0.60000;
			//Other
			this.RbtDa.Lof_oarm = 0.00000000;
		}
	}
}
