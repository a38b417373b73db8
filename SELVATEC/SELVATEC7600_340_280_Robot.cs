/*
 * Sets up a calculator for one robot model by running the base constructor and then filling RbtDa
 * with fixed values for this model, plus a label in _rbInfo. Nothing is computed here.
 */
using RobotCalc;

namespace SELVATEC {
	public class SELVATEC7600_340_280_Robot : RobotCalc.RobotCalc {
		/// <summary>
		/// Because base() runs first, every assignment below replaces whatever these fields held
		/// after base construction.
		/// </summary>
		public SELVATEC7600_340_280_Robot() : base() {
			_rbInfo = "SELVATEC7600-340/2.80";
			RbtDa.L_tilthus = 0.25;
			RbtDa.T4_stat = 2745.819;
			RbtDa.T5a_stat = 2745.819;
			RbtDa.T6b_stat = 1115.4;
			RbtDa.T6c_stat = 1265.49;
			RbtDa.Acc5a = 6.0;
			RbtDa.Acc6b = 6.0;
			RbtDa.Acc6c = 8.0;
			RbtDa.phi5 = 45.0;
			RbtDa.J0_xy = 35.0;
			RbtDa.J0_z = 35.0;
			RbtDa.T5a_acc = 3718.47;
			RbtDa.T6b_acc = 1257.26;
			RbtDa.T6c_acc = 1618.6;
			RbtDa.phi3 = 12.0;
			RbtDa.L3 = 1.312;
			RbtDa.T3_arm = 2697.15;
			RbtDa.T3_arm_limit = 232.7;
			RbtDa.T3_max = 9536.2;
			RbtDa.L_uarm = 1.075;
			RbtDa.phi2a = 32.0;
			RbtDa.T2a_damp = -5321.2;
			RbtDa.T2a_arm = 6738.19;
			RbtDa.T2a_arm_limit = 512.1;
			RbtDa.T2a_max = 10239.03;
			RbtDa.phi2b = -60.0;
			RbtDa.T2b_damp = 9916.3;
			RbtDa.T2b_arm = -4142.71;
			RbtDa.T2b_arm_limit = 0.0;
			RbtDa.T2b_max = 9623.1;
			// T2_max repeats T2a_max, the larger of T2a_max and T2b_max (10239.03 against 9623.1).
			RbtDa.T2_max = 10239.03;
			RbtDa.J5_max = 500.0;
			RbtDa.J6_max = 315.0;
			RbtDa.THW_max = 365.0;
			RbtDa.THW_min = 50.0;
			RbtDa.wrist_THW_max_0 = 0.0;
			RbtDa.wrist_THW_max_5 = 0.0;
			RbtDa.wrist_THW_max_20 = 0.0;
			RbtDa.wrist_phi_min = 0.01745;
			RbtDa.wrist_Mmax_tilt = 435.0;
			// wrist_T6_tilt and wrist_T5_tilt repeat T6b_stat and T5a_stat, and wrist_Tacc5_tilt
			// and wrist_Tacc6_tilt below are T5a_acc and T6b_acc with more decimals.
			RbtDa.wrist_T6_tilt = 1115.4;
			RbtDa.wrist_T5_tilt = 2745.819;
			RbtDa.wrist_T3_tilt = 6839.05;
			RbtDa.wrist_T2a_tilt = 8822.04;
			RbtDa.wrist_T2b_tilt = 3849.51;
			RbtDa.wrist_Mcent_max = 1647.49;
			RbtDa.wrist_Tacc5_tilt = 3718.467435;
			RbtDa.wrist_Tacc6_tilt = 1257.258582;
			RbtDa.wrist_reach = 2.8;
			RbtDa.wrist_hast_ax1 = 75.0;
			RbtDa.wrist_hast_procent = 1.0;
			RbtDa.wrist_Jlimit_5 = 550.0;
			RbtDa.wrist_Jlimit_6 = 500.0;
			RbtDa.wrist_acc5_tilt = 2.15;
			RbtDa.wrist_acc6_tilt = 2.0;
			// These repeat phi2a and phi2b, so changing one pair without the other leaves them out
			// of step.
			RbtDa.wrist_phi2a = 32.0;
			RbtDa.wrist_phi2b = -60.0;
			RbtDa.wrist_L3_2b = 1.306;
		}
	}
}
