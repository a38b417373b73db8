/*
 * Configures one robot model by writing fixed constants into the inherited RbtDa parameter set and
 * setting the _rbInfo label, all inside the parameterless constructor. Nothing is computed here;
 * each value is a literal assigned once per instance.
 */
using RobotCalc;

namespace SELVATEC
{
	/// <summary>
	/// Data for SELVATEC 4600-45/2.05
	/// </summary>
	public class SELVATEC4600_45_205_Robot:RobotCalc.RobotCalc
	{
		public SELVATEC4600_45_205_Robot()
		{
			// The label repeats the class summary, and its 2.05 suffix matches wrist_reach below.
			_rbInfo = "SELVATEC4600-45/2.05";
			RbtDa.L_tilthus = 0.1350000;
			// Several values repeat elsewhere: 147.88575 also appears in T5a_stat, wrist_T5_tilt
			// and wrist_Mcent_max, so edits must be kept in step.
			RbtDa.T4_stat = 147.8857500;
			RbtDa.T5a_stat = 147.8857500;
			RbtDa.T6b_stat = 77.25375;
			RbtDa.T6c_stat = 77.25375;
			RbtDa.Acc5a = 15;
			RbtDa.Acc6b = 15;
			RbtDa.Acc6c = 15;
			RbtDa.phi5 = 45;
			RbtDa.J0_xy = 2.500;
			RbtDa.J0_z = 2.500;
			RbtDa.T5a_acc = 217.822891665858;
			RbtDa.T6b_acc = 112.79852549709;
			RbtDa.T6c_acc = 112.79852549709;
			RbtDa.phi3 = 19;
			RbtDa.L3 = 0.964672259605347;
			RbtDa.T3_arm = 379.340363287627;
			RbtDa.T3_arm_limit = 0;
			RbtDa.T3_max = 993.113582621672;
			RbtDa.L_uarm = 0.9;
			// The 2a and 2b sets and T2_max hold identical values, and changing only one breaks
			// that symmetry.
			RbtDa.phi2a = 90;
			RbtDa.T2a_damp = 0;
			RbtDa.T2a_arm = 1852.61420748763;
			RbtDa.T2a_arm_limit = 0;
			RbtDa.T2a_max = 2996.12742682167;
			RbtDa.phi2b = 90;
			RbtDa.T2b_damp = 0;
			RbtDa.T2b_arm = 1852.61420748763;
			RbtDa.T2b_arm_limit = 0;
			RbtDa.T2b_max = 2996.12742682167;
			RbtDa.T2_max = 2996.12742682167;
			RbtDa.J5_max = 30;
			RbtDa.J6_max = 20;
			RbtDa.THW_max = 45;
			RbtDa.THW_min = 5;
			RbtDa.wrist_THW_max_0 = 0;
			RbtDa.wrist_THW_max_5 = 0;
			RbtDa.wrist_THW_max_20 = 0;
			// This literal equals π/180, the number of radians in one degree.
			RbtDa.wrist_phi_min = 0.0174532925199433;
			RbtDa.wrist_Mmax_tilt = 45;
			RbtDa.wrist_T6_tilt = 69.5283750;
			RbtDa.wrist_T5_tilt = 147.8857500;
			RbtDa.wrist_T3_tilt = 613.773219334044;
			RbtDa.wrist_T2a_tilt = 1143.51321933404;
			RbtDa.wrist_T2b_tilt = 1143.51321933404;
			RbtDa.wrist_Mcent_max = 147.88575;
			RbtDa.wrist_Tacc5_tilt = 217.822891665858;
			RbtDa.wrist_Tacc6_tilt = 112.79852549709;
			RbtDa.wrist_reach = 2.05;
			RbtDa.wrist_hast_ax1 = 175;
			RbtDa.wrist_hast_procent = 0.7;
			RbtDa.wrist_Jlimit_5 = 30;
			RbtDa.wrist_Jlimit_6 = 20;
			RbtDa.wrist_acc5_tilt = 10.0;
			RbtDa.wrist_acc6_tilt = 2.0;
			RbtDa.wrist_phi2a = 90;
			RbtDa.wrist_phi2b = 90;
			RbtDa.wrist_L3_2b = 0.964672259605347;
			RbtDa.Lof_oarm = 0.175;

		}
	}
}
