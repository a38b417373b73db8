/*
 * Builds the data for one robot model: the constructor calls the base constructor, stores a model
 * label, then writes fixed constants into the inherited RbtDa record. Because the base constructor
 * runs first, each field assigned here holds the value below once construction ends.
 */
using RobotInterface;
using RobotCalcPST;

namespace SELVATEC
{
	// Data of robot SELVATEC 8700-550/4.2
	public class SELVATEC8700_550_420_Robot : RobotCalc
	{
		public SELVATEC8700_550_420_Robot() : base()
		{
			// The 4.2 in this label matches wrist_reach, which is assigned further down.
			_rbInfo = "SELVATEC 8700-550/4.2";

			// Calculated constants for robot. To be set here.
			RbtDa.L_tilthus = 0.31;
			RbtDa.T5a_stat = 5278.56480000;
			RbtDa.T6b_stat = 2278.61775000;
			RbtDa.T6c_stat = 2517.19695000;
			RbtDa.Acc5a = 4.00000000;
			RbtDa.Acc6b = 4.00000000;
			RbtDa.Acc6c = 4.00000000;
			RbtDa.phi5 = 45.00000000;
			RbtDa.J0_xy = 100.00000000;
			RbtDa.J0_z = 100.00000000;
			RbtDa.T5a_acc = 6570.65706101261;
			RbtDa.T6b_acc = 2465.55596275703;
			RbtDa.T6c_acc = 2734.37750892709;
			RbtDa.phi3 = 39.00000000;
			RbtDa.L3 = 1.88538178739436;
			RbtDa.T3_arm = -2523.83268237748;
			RbtDa.T3_arm_limit = 0.00000000;
			RbtDa.T3_max = 12113.4732649282;
			RbtDa.L_uarm = 1.58000000;
			RbtDa.phi2a = 40.00000000;
			RbtDa.T2a_damp = -11551.40000000;
			RbtDa.T2a_arm = 13078.3316279695;
			RbtDa.T2a_arm_limit = 0.00000000;
			RbtDa.T2a_max = 7753.85624835665;
			RbtDa.phi2b = 39.00000000;
			RbtDa.T2b_damp = -11162.40000000;
			RbtDa.T2b_arm = 12811.7300087363;
			RbtDa.T2b_arm_limit = 0.00000000;
			RbtDa.T2b_max = 7745.79263198272;
			// T2_max equals T2a_max, the larger of T2a_max and T2b_max.
			RbtDa.T2_max = 7753.85624835665;
			RbtDa.J5_max = 1100.00000000;
			RbtDa.J6_max = 725.00000000;
			RbtDa.THW_max = 575.00000000;
			RbtDa.THW_min = 50.00000000;
			RbtDa.wrist_THW_max_0 = 0.00000000;
			RbtDa.wrist_THW_max_5 = 0.00000000;
			RbtDa.wrist_THW_max_20 = 0.00000000;
			// This value is pi/180, one degree expressed in radians.
			RbtDa.wrist_phi_min = 0.01745329251994330;
			RbtDa.wrist_Mmax_tilt = 750.00000000;
			// Several wrist values repeat earlier constants: wrist_T6_tilt equals T6b_stat, and
			// the two wrist_Tacc values below equal T5a_acc and T6b_acc.
			RbtDa.wrist_T6_tilt = 2278.61775000;
			RbtDa.wrist_T5_tilt = 5014.63656000;
			RbtDa.wrist_T3_tilt = 14637.3059473057;
			RbtDa.wrist_T2a_tilt = 7487.2541635535;
			RbtDa.wrist_T2b_tilt = 7330.38665819149;
			RbtDa.wrist_Mcent_max = 1654.83006480000;
			RbtDa.wrist_Tacc5_tilt = 6570.65706101261;
			RbtDa.wrist_Tacc6_tilt = 2465.55596275703;
			RbtDa.wrist_reach = 4.20000000;
			RbtDa.wrist_hast_ax1 = 50.00000000;
			RbtDa.wrist_hast_procent = 0.90000000;
			RbtDa.wrist_Jlimit_5 = 1200.00000000;
			RbtDa.wrist_Jlimit_6 = 800.00000000;
			RbtDa.wrist_acc5_tilt = 0.80000000;
			RbtDa.wrist_acc6_tilt = 2.00000000;
			RbtDa.wrist_phi2a = 40.00000000;
			RbtDa.wrist_phi2b = 39.00000000;
			RbtDa.wrist_L3_2b = 1.88538178739436;
			// T4_stat repeats T5a_stat, and Lof_oarm repeats L_tilthus.
			RbtDa.T4_stat = 5278.56480000;
			RbtDa.Lof_oarm = 0.31;
		}
	}
}
